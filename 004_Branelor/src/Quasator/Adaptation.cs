/*
 * Plain settable data record for one adaptation: type, function, script, parameters and a delay.
 */
namespace Quasator
{
    public class Adaptation
    {
        public string adaptationType{get; set;}
        public string adaptationFunction{get; set;}
        public string adaptationScript{get; set;}
        public string adaptationParameters{get; set;}
        public int delayAfterAdaptation{get; set;}
    }
}
