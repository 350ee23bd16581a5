/*
 * Data record for a script: an int and a string id, its type, and its text.
 */
namespace Quasator
{
    public class Script
    {

        public int xScriptId {get; set;}
        public string rScriptId {get; set;}
        public string scriptType {get; set;}
        public string scriptText {get; set;}
    }
}
