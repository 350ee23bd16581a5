/*
 * Data record holding two float arrays, x and y, and an int array z.
 */
namespace Quasator
{
    
    public class Itemdirection
    {
        public float[] x{get; set;}
        public float[] y{get; set;}
        public int[] z{get; set;}
    }
}
