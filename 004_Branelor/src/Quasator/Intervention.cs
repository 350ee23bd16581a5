/*
 * Settable data record for one intervention: type, function, script, parameter string, and an
 * integer delay afterward.
 */
namespace Quasator
{
    public class Intervention
    {
        public string interventionType{get; set;}
        public string interventionFunction{get; set;}
        public string interventionScript{get; set;}
        public string interventionParameters{get; set;}
        public int delayAfterIntervention{get; set;}
        
    }
}
