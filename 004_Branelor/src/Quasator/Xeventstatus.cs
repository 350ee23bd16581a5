/*
 * Holds a state string and the date of that state, also as a string.
 */
namespace Quasator
{
    public class Xeventstatus{
        public string state{get; set;}
        public string stateDate{get; set;}
    }
}
