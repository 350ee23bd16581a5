/*
 * Data record describing one task: int and string ids, competency, title, type, class and
 * occupation strings, echelon and category, boolean flags for mandatory, critical, night and CBRN
 * requirements, a safety-risk string, an int parentTask and its Taskmeasure array.
 */
namespace Quasator
{
    public class Task
    {
        public int xTaskId {get; set;}
        public string rTaskId {get; set;}
        public string competencyId {get; set;}
        public string taskTitle {get; set;}
        public string taskType {get; set;}
        public string taskClass {get; set;}
        public string occDomain {get; set;}
        public string occCode {get; set;}
        public string occClass {get; set;}
        public string taskEchelon {get; set;}
        public string taskCategory {get; set;}
        public bool mandatory {get; set;}
        public bool critical {get; set;}
        public string safetyRisk {get; set;}
        public bool nightRequired {get; set;}
        public bool cbrnRequired {get; set;}
        public int parentTask {get; set;}
        
    
        public Taskmeasure[] taskMeasures {get; set;}
    }

}
