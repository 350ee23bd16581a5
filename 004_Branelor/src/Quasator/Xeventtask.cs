/*
 * Data record tying an event to the int task number eventTask, with int arrays startTriggers and
 * endTriggers and string arrays of measures, learning actions, teams, actors and roles.
 */
namespace Quasator{
    public class Xeventtask{
        public int eventTask{get; set;}
        public int[] startTriggers{get; set;}
        public int[] endTriggers{get; set;}
        public string[] eventTaskMeasures{get; set;}
        public string[] eventLearningActions{get; set;}
        public string[] eventAssignedTeams{get; set;}
        public string[] eventAssignedActors{get; set;}
        public string[] eventAssignedRoles{get; set;}
    }
}
