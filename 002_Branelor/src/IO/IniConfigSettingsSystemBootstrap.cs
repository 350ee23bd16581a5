using UnityEngine;

namespace Branelor.IO
{
    /// <summary>
    /// Creates the config settings over two INI files: the defaults, relative to the application's
    /// data folder, and the user's settings over them, relative to its persistent data folder.
    /// </summary>
    [AddComponentMenu("")]
    public class IniConfigSettingsSystemBootstrap : SystemBootstrap<IniConfigSettingsSystem>, ISystemBootstrap<IConfigSettingsSystem>
    {
        public string defaultConfigPath = Defines.AppConfigDefaultName + ".ini";
        public string userConfigPath = Defines.AppConfigName + ".ini";

        protected override IniConfigSettingsSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // An absolute path is taken as it is.
            return new IniConfigSettingsSystem(System.IO.Path.Combine(Application.dataPath, defaultConfigPath),
                System.IO.Path.Combine(Application.persistentDataPath, userConfigPath));
        }

        IConfigSettingsSystem ISystemBootstrap<IConfigSettingsSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
