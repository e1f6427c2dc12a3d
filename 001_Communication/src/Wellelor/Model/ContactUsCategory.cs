/*
 * A contact-us category, given as a key and its text.
 */
namespace Communication.Wellelor.Model
{
    public class ContactUsCategory : DataModel
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }
}
