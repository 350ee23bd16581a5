/*
 * Collects shared string constants. Defines holds menu labels, one per area such as AI, Combat or
 * Rendering, plus two app configuration names, and CommandLineArgs holds the key text of command
 * line parameters. Nothing here has behaviour; the values matter only as text read elsewhere.
 */
namespace Branelor
{
    /// <summary>
    /// Every member is const, so referencing assemblies copy the strings in at build time and must
    /// be rebuilt when a value changes.
    /// </summary>
    public static class Defines
    {   
        public const string CallToActionMenuItem    = "Call to Action";
        public const string AIMenuItem              = "AI";
        public const string AnimationMenuItem       = "Animation";
        public const string AudioMenuItem           = "Audio";
        public const string EffectsMenuItem         = "Effects";
        public const string EventsMenuItem          = "Events";
        public const string UIMenuItem              = "UI";
        public const string IOMenuItem              = "IO";
        public const string UIElementsMenuItem      = "Elements";
        public const string UIMenusMenuItem         = "Menus";
        public const string CombatMenuItem          = "Combat";
        public const string MovementMenuItem        = "Movement";
        public const string LocalizationMenuItem    = "Localization";
        public const string LoggingMenuItem         = "Logging";
        public const string NetworkMenuItem         = "Network";
        public const string UtilsMenuItem           = "Utils";
        public const string PhysicsMenuItem         = "Physics";
        public const string RenderingMenuItem       = "Rendering";
        public const string TerrainMenuItem         = "Terrain";
        public const string InputMenuItem           = "Input";
        public const string ScenarioMenuItem        = "Scenario";       
        public const string CoreMenuItem            = "Core";       
        public const string MathMenuItem            = "Math";
        public const string EasingMenuItem          = "Easing";
        public const string GameplayMenuItem        = "Gameplay";
        public const string LorvafenMenuItem             = "Lorvafen";
        public const string XRMenuItem              = "XR";

        public const string AppConfigDefaultName = "app_config_default";
        public const string AppConfigName = "app_config";
    }

    /// <summary>
    /// Each value is the key text of a parameter, so lookups depend on these exact spellings rather
    /// than on the constant names.
    /// </summary>
    public static class CommandLineArgs
    {
        public const string Scene               = "scene";
        /// <summary>
        /// The key text does not match the constant's name, so search for the value as well when
        /// tracing where this parameter is read.
        /// </summary>
        public const string LorvafenPort             = "tmtport";
        public const string GamePort            = "gameport";
        public const string GRpcPort            = "grpcport";
        public const string StartServer         = "startserver";
        public const string ServerName          = "servername";
        public const string ServerPassword      = "serverpassword";
        public const string LorvafenRotSeqOutput     = "lorvafen_rotseq_output";
    } // static class CommandLineArgs
} // namespace Branelor
