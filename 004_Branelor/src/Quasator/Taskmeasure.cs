/*
 * Data record for one task measure: action and class strings, measure type, two rubric strings
 * with an int rubricTrigger, arrays of Measuresource and Measurelevel entries, an int
 * parentMeasure and a report string.
 */
namespace Quasator
{
    public class Taskmeasure
    {
        public int taskMsrId {get; set;}
        public string taskAction {get; set;}
        public string actClass {get; set;}
        public string measureType {get; set;}
        public string autoRubric {get; set;}
        public string otcRubric {get; set;}
        public int rubricTrigger {get; set;}
        
    
        public Measuresource[] measureSources {get; set;}
    
        public Measurelevel[] measureLevels {get; set;}
        public int parentMeasure {get; set;}
        public string measureReport {get; set;}
    }

}
