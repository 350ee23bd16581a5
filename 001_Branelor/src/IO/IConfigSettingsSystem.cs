/*
 * Configuration store that combines save and load with typed key reads and writes, with or without
 * a category, plus default creation and existence checks.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.IO
{
    public interface IConfigSettingsSystem : IBaseSystem, ISaver, ILoader,
        IKeyPrimitiveCategoryValueReader, IKeyPrimitiveCategoryValueWriter,
        IKeyPrimitiveValueReader, IKeyPrimitiveValueWriter
    {
        void CreateDefaultSettings(string location);
        bool Exists(string path);
    }
}
