/*
 * Data record for one trigger: id and text, target filters by side numbers and by unit-type,
 * echelon and role strings, a source name and id, int fields for the condition, activate and
 * deactivate scripts, activation sounds and effects, a reset flag, and string-typed delay,
 * randomization and message settings.
 */
namespace Quasator
{
    public class Trigger
    {
        public int triggerId {get; set;}
        public string triggerText {get; set;}
        public int[] targetSides {get; set;}
        public string[] targetUnitTypes {get; set;}
        public string[] targetTeamEchelons {get; set;}
        public string[] targetTeamRoles {get; set;}
        public string triggerSource {get; set;}
        public int triggerSourceId {get; set;}
        public int conditionScript {get; set;}
        public int onActivateScript {get; set;}
        public int onDeactivateScript {get; set;}
        public string[] activationSounds {get; set;}
        public string[] activationEffects {get; set;}
        public bool triggerResets {get; set;}
        public string activationDelay {get; set;}
        public bool randomizeActivate {get; set;}
        public string delayTimeValue {get; set;}
        public string randomParams {get; set;}
        public string messageForm {get; set;}
    }
}
