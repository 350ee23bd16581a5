/*
 * Playback system that loads an array of snapshots to replay.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface ISnapshotPlaybackSystem<T> : IPlaybackSystem, IBaseSystem where T : ISnapshot
    {
        void Load(T[] snapshots);
    }

}
