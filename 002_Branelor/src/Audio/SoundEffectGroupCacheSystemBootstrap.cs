/*
 * Builds a SoundEffectGroupCacheSystem and fills it with the names of clips that are grouped in
 * the inspector, so each sound is registered under a group name as a plain string rather than as
 * an AudioClip reference. The same system is also handed out through the
 * IGroupItemCacheSystem<string> interface.
 */
using System;
using UnityEngine;

namespace Branelor.Audio
{
    [AddComponentMenu("")]
    public class SoundEffectGroupCacheSystemBootstrap : SystemBootstrap<SoundEffectGroupCacheSystem>,        
        ISystemBootstrap<IGroupItemCacheSystem<string>>
    {
        /// <summary>
        /// Inspector entry that pairs a group name with its clips; the name of each clip becomes
        /// one item of that group.
        /// </summary>
        [Serializable]
        public struct Group
        {
            public string name;
            public AudioClip[] clips;
        }
        public Group[] sfxGroups;

        override protected SoundEffectGroupCacheSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new SoundEffectGroupCacheSystem();
        }

        override protected void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, SoundEffectGroupCacheSystem system)
        {
            base.Init(systemAccessor, conversionSystem, system);

            foreach(var group in sfxGroups)
            {
                foreach (var clip in group.clips)
                {
                    // Empty clip slots are skipped, so a group holding [hit1, null] adds only
                    // "hit1".
                    if(clip == null)
                    {
                        continue;
                    }
                    // AddItem is called once per clip, in array order within each group.
                    system.AddItem(group.name, clip.name);
                }
            }
        }

        IGroupItemCacheSystem<string> ISystemBootstrap<IGroupItemCacheSystem<string>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
