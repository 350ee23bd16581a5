/*
 * Data record holding arrays of Statetransition and Learningstrategy entries.
 */
namespace Quasator
{
    public class Xlearningaction
    {
        
        public Statetransition[] stateTransitions{get; set;}
    
    
        public Learningstrategy[] learningStrategies{get; set;}
     
        
    }
}
