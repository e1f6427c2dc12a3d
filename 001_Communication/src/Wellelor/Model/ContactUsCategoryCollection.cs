/*
 * Wraps the contact-us categories in a collection that the constructor creates empty and that has
 * no setter.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ContactUsCategoryCollection : DataModel
    {
        public ContactUsCategoryCollection() => Categories = new List<ContactUsCategory>();
        public ICollection<ContactUsCategory> Categories { get; }
    }
}
