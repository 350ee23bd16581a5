/*
 * Settable data record of an event author's name, rank, organization and email.
 */
namespace Quasator{
    public class Xeventauthor
    {
        public string name{get; set;}
        public string rank{get; set;}
        public string organization{get; set;}
        public string email{get; set;}
    }
}
