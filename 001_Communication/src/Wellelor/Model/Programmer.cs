/*
 * A data model with a programmer's id, name, biography and picture.
 */
namespace Communication.Wellelor.Model
{
    public class Programmer : DataModel
    {
        public string Biography { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public Image Picture { get; set; }
    }
}
