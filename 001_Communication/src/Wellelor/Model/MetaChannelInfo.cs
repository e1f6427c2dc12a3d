/*
 * Describes a meta channel as categories, each with a set of options and one selected option. Ids,
 * labels and arrays are fixed through constructors, and only SelectedOption can change afterwards.
 */
namespace Communication.Wellelor.Model
{
    public class MetaChannelInfo : DataModel
    {
        /// <summary>
        /// Keeps the given array reference itself, so later writes to that array show up here.
        /// </summary>
        public MetaChannelInfo(MetaChannelCategory[] categories) => CategoriesArray = categories;
        public MetaChannelCategory[] CategoriesArray { get; }
    }

    public class MetaChannelCategory
    {
        public MetaChannelCategory(string id, string label, MetaChannelCategoryOption[] options)
        {
            Id = id;
            Label = label;
            Options = options;
        }

        public string Id { get; }
        public string Label { get; }
        public MetaChannelCategoryOption[] Options { get; }
        /// <summary>
        /// SelectedOption is not checked against Options, so any option, or null, can be set.
        /// </summary>
        public MetaChannelCategoryOption SelectedOption { get; set; }
    }

    public class MetaChannelCategoryOption
    {
        public MetaChannelCategoryOption(string description, int id, string label)
        {
            Description = description;
            Id = id;
            Label = label;
        }

        public string Description { get; }
        public int Id { get; }
        public string Label { get; }
    }
}
