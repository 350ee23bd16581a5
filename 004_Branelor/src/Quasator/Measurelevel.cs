/*
 * Data record for one measure level with id, name, position, float weight and its Levelcriteria
 * array.
 */
namespace Quasator
{
    public class Measurelevel
    {

        public int levelId {get; set;}
        public string levelName {get; set;}
        public int levelPosition {get; set;}
        public float levelWeight {get; set;}
        
    
        public Levelcriteria[] levelCriteria {get; set;}
    }

}
