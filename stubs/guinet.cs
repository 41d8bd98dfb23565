// Stand-in for the host program's library, which keeps the script variables.
using System.Collections.Generic;

namespace guinet
{
    public class guixt
    {
        static Dictionary<string, string> variables = new();

        public void SetVariable(string name, string value)
        {
            variables[name] = value;
        }

        public string GetVariable(string name)
        {
            return variables.GetValueOrDefault(name, "");
        }
    }
}
