/*
 * Contract for channel filtering. One query returns the category tags for the given tag IDs and
 * filter type. The other returns filtered channels one page at a time using PaginatedListOption.
 * Each result is a Promise that resolves to data or to an Error.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using System.Collections.Generic;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
    public interface ICommunicationChannelFilterQuery
    {
        Promise<ChannelFilterCategoryCollection, Error> GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType);

        Promise<FilteredChannelCollection, Error> GetFilteredChannels(IList<string> tagIds,
                                                                      PaginatedListOption option,
                                                                      ChannelFilterType filterType);
    }
}
