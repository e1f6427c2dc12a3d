/*
 * Wraps a list of carousel image items.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class CarouselImageItemList : DataModel
    {
        /// <summary>
        /// The constructor creates the list, so it starts empty and, having no setter, is never
        /// replaced.
        /// </summary>
        public CarouselImageItemList() => CarouselImageItems = new List<CarouselImageItem>();
        public IList<CarouselImageItem> CarouselImageItems { get; }
    }
}
