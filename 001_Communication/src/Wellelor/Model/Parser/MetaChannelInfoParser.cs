/*
 * Converts meta-channel information into models built through constructors. Parse turns each
 * category message into a MetaChannelCategory via ParseCategory. ParseCategory builds every option
 * and the selected option through ParseCategoryOption, and the results are passed on as arrays in
 * message order.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class MetaChannelInfoParser
    {
        public virtual MetaChannelInfo Parse(GMetaChannelInfo proto)
        {
            List<MetaChannelCategory> metaChannels = new List<MetaChannelCategory>();
            foreach (var item in proto.meta_channel_categories)
            {
                metaChannels.Add(ParseCategory(item));
            }
            MetaChannelInfo metaChannelInfo = new MetaChannelInfo(metaChannels.ToArray());

            return metaChannelInfo;
        }

        private MetaChannelCategory ParseCategory(GMetaChannelCategory proto)
        {
            List<MetaChannelCategoryOption> categoryOptions = new List<MetaChannelCategoryOption>();
            
            foreach (var item in proto.category_options)
            {
                categoryOptions.Add(ParseCategoryOption(item));
            }
            
            // The selected option is parsed apart from the options list, so it is a separate
            // object from the matching entry in the array. Matching it to an option has to go by
            // id or labels, not by object identity.
            var selectedOption = ParseCategoryOption(proto.selected_category_options);
            MetaChannelCategory category = new MetaChannelCategory(
                proto.id,
                proto.localized_label,
                categoryOptions.ToArray())
            {
                SelectedOption = selectedOption
            };

            return category;
        }

        private MetaChannelCategoryOption ParseCategoryOption(GMetaChannelCategoryOption proto)
        {
            // The constructor takes its arguments in the order description, id, label, and the id
            // is converted with an explicit int cast.
            MetaChannelCategoryOption category = new MetaChannelCategoryOption(
                proto.localized_description,
                (int)proto.id,
                proto.localized_label); 

            return category;
        }
    }
}
