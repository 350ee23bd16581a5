/*
 * Lists the inherited INI config settings bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.IO
{
    [AddComponentMenu("Call to Action/IO/Ini Config Settings System")]
    public class IniConfigSettingsSystemBootstrapWrapper : IniConfigSettingsSystemBootstrap { }
}
