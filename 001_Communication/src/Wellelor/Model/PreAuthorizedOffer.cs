/*
 * A data model with yes and no button details, a DataOption id and an image.
 */
namespace Communication.Wellelor.Model
{
    public class PreAuthorizedOffer : DataModel
    {
        public ButtonDetails ButtonNo { get; set; }

        public ButtonDetails ButtonYes { get; set; }

        public DataOption Id { get; set; }

        public Image Image { get; set; }
    }
}
