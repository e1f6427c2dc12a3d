/*
 * A data model that holds only a product name.
 */
namespace Communication.Wellelor.Model
{
    public class Product : DataModel
    {
        public string Name { get; set; }
    }
}
