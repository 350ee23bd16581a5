/*
 * Data record for a learning strategy: an int xStratId, a string rStratId, arrays of Adaptation
 * and Intervention steps, and a delay.
 */
namespace Quasator
{
    public class Learningstrategy
    {

        public int xStratId{get; set;}
        public string rStratId{get; set;}

      
        public Adaptation[] adaptations{get; set;}
        public Intervention[] interventions{get; set;}
        public int delayAfterStrategy{get; set;}
        
    }
}
