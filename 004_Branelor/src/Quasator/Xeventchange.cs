/*
 * Data record for one change: its description, a date string and the Changeauthor1 who made it.
 */
namespace Quasator{
    public class Xeventchange
    {
        public string changeDescription{get; set;}
        public string changeDate{get; set;}
        
        public Changeauthor1 changeAuthor{get; set;}
    }
}
