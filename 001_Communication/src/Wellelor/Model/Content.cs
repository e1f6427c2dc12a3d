/*
 * Carries a single string of data with no further structure.
 */
namespace Communication.Wellelor.Model
{
    public class Content : DataModel
    {
        public string Data { get; set; }
    }
}
