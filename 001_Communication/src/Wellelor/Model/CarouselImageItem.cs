/*
 * One carousel entry, with an id, an image URL and a link URL kept as strings.
 */
namespace Communication.Wellelor.Model
{
    public class CarouselImageItem : DataModel
    {
        public string Id { get; set; }
        public string ImageUrl { get; set; }
        public string LinkUrl { get; set; }
    }
}
