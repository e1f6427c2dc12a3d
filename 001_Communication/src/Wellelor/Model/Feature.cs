/*
 * A named feature whose string key-value entries sit in a dictionary that starts empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Feature : DataModel
    {
        public string Name { get; set; }

        public Dictionary<string, string> MapEntry { get; } = new Dictionary<string, string>();
    }
}
