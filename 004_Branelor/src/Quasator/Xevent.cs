/*
 * Data record for one event: int and string ids, an int difficulty, and its tasks, authors,
 * current status and list of changes.
 */
namespace Quasator
{
    public class Xevent{
        
        public int xEventId{ get; set;}
        public string rEventId{get; set;}
        public int xEventDifficulty{get; set;}
        
        public Xeventtask[] xEventTasks{get; set;}
        
        public Xeventauthor[] xEventAuthors{get; set;}
        
        public Xeventstatus xEventStatus{get; set;}
        
        public Xeventchange[] xEventChanges{get; set;}
    }
}
