/*
 * A data model of one user profile: its name, version, log-on sources, and settings as string
 * pairs. Both collections start empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class UserProfile : DataModel
    {
        public IList<LogOnType> LogOnSources { get; } = new List<LogOnType>();

        public string Name { get; set; }

        public ProfileVersion ProfileVersion { get; set; }

        public IDictionary<string, string> UserSettings { get; } = new Dictionary<string, string>();
    }
}
