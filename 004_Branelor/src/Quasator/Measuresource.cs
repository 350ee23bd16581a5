/*
 * Data record naming a measure source by id, type, pointer string and message strings.
 */
namespace Quasator
{
    public class Measuresource
    {
        
        public int sourceId {get; set;}
        public string sourceType {get; set;}
        public string sourcePointer {get; set;}
        public string[] sourceMessages {get; set;}
    }

}
