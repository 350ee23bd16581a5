/*
 * Data record for one criterion of a measure level: id, type, operation name, float weight and
 * default value.
 */
namespace Quasator
{
    public class Levelcriteria
    {
        public int criterionId {get; set;}
        public string criterionType {get; set;}
        public string criterionOperation {get; set;}
        public float criterionWeight {get; set;}
        public float criterionDefaultValue {get; set;}
    }
}
