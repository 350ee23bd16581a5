using System;
using UnityEngine;

namespace Quasator
{
    /// <summary>
    /// class for json serializing scenario asset info
    /// </summary>
    [Serializable]
    public struct QuasatorScenarioAsset
    {
        /// <summary>
        /// Shared by entities and locations, so changing a field alters both JSON shapes.
        /// </summary>
        public int id;
        public string displayName;
        public string fileName;
    }

    /// <summary>
    /// class for json serializing scenario asset list for the front end to work with
    /// </summary>
    [Serializable]
    public struct QuasatorScenarioAssetList
    {
        // array of entities in the scenario
        public QuasatorScenarioEntityAsset[] entities;

        // array of locations in the scenario
        public QuasatorScenarioLocationAsset[] locations;
    }

    /// <summary>
    /// class for json serializing scenario entities that describe asset information and type
    /// </summary>
    [Serializable]
    public struct QuasatorScenarioEntityAsset
    {
        /// <summary>
        /// Type is free text; the code shown only notes enemy or friendly and does not enforce it.
        /// </summary>
        public QuasatorScenarioAsset asset;

        // enemy or friendly
        public string type;
    }

    /// <summary>
    /// class for json serializing scenario locations that describe asset information and lat/long
    /// </summary>
    [Serializable]
    public struct QuasatorScenarioLocationAsset
    {
        public QuasatorScenarioAsset asset;
        /// <summary>
        /// Lat and lon are doubles to keep map precision; radius carries no unit here.
        /// </summary>
        public double lat;
        public double lon;
        public double radius;
    }
}
