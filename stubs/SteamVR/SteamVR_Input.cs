// Stands in for Valve.VR.SteamVR_Input: the registry of actions and action sets that the generated SteamVR_Actions fills.
using System;
using System.Collections.Generic;

namespace Valve.VR
{
    /// <summary>
    /// The actions and action sets. SteamVR_Actions.PreInitialize (the project's generated code) fills the arrays and
    /// calls the Preinitialize methods, which index the actions and sets by path.
    /// </summary>
    public static class SteamVR_Input
    {
        public static SteamVR_ActionSet[] actionSets;
        public static SteamVR_Action[] actions;
        public static ISteamVR_Action_In[] actionsIn;
        public static ISteamVR_Action_Out[] actionsOut;
        public static SteamVR_Action_Boolean[] actionsBoolean;
        public static SteamVR_Action_Single[] actionsSingle;
        public static SteamVR_Action_Vector2[] actionsVector2;
        public static SteamVR_Action_Vector3[] actionsVector3;
        public static SteamVR_Action_Pose[] actionsPose;
        public static SteamVR_Action_Skeleton[] actionsSkeleton;
        public static SteamVR_Action_Vibration[] actionsVibration;
        public static ISteamVR_Action_In[] actionsNonPoseNonSkeletonIn;

        private static readonly Dictionary<string, SteamVR_ActionSet> s_setsByPath = new Dictionary<string, SteamVR_ActionSet>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, SteamVR_Action> s_actionsByPath = new Dictionary<string, SteamVR_Action>(StringComparer.OrdinalIgnoreCase);

        public static void PreinitializeActionSetDictionaries()
        {
            s_setsByPath.Clear();
            foreach (SteamVR_ActionSet set in actionSets ?? new SteamVR_ActionSet[0])
            {
                s_setsByPath[set.fullPath] = set;
            }
        }

        public static void PreinitializeActionDictionaries()
        {
            s_actionsByPath.Clear();
            foreach (SteamVR_Action action in actions ?? new SteamVR_Action[0])
            {
                s_actionsByPath[action.fullPath] = action;
            }
        }

        /// <summary>
        /// Nothing is left to finish here: every set is active and reads the host's state.
        /// </summary>
        public static void PreinitializeFinishActionSets()
        {
        }

        /// <summary>
        /// False only when actions are registered and none has this path.
        /// </summary>
        internal static bool IsKnownAction(string path)
        {
            return s_actionsByPath.Count == 0 || s_actionsByPath.ContainsKey(path);
        }
    }
}
