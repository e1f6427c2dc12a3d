/*
 * Holds a button's background and text colors as strings.
 */
namespace Communication.Wellelor.Model
{
    public class ButtonDetails : DataModel
    {
        public string BackgroundColor { get; set; }
        public string TextColor { get; set; }
    }
}
