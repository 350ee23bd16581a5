/*
 * Settable data record of a change author's name, rank, organization and email.
 */
namespace Quasator{
    public class Changeauthor1
    {
        public string name{get; set;}
        public string rank{get; set;}
        public string organization{get; set;}
        public string email{get; set;}
    }
}
