/*
 * Data record for a transition from startLevel to newLevel, with int and string ids and float
 * transScript and transitionStrategy values.
 */
namespace Quasator
{
    public class Statetransition
    {
        public int xTransId{get; set;}
        public string rTransId{get; set;}
        public float transScript{get; set;}
        public string startLevel{get; set;}
        public string newLevel{get; set;}
        public float transitionStrategy{get; set;}
        
    }
}
