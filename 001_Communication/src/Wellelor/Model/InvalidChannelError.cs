/*
 * An Error that also lists channel ids, a list that starts empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class InvalidChannelError : Error
    {
        public IList<string> ChannelIds { get; } = new List<string>();
    }
}
