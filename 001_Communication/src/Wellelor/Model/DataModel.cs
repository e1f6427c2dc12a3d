/*
 * Empty base class for the model types, giving them a common type without adding members.
 */
namespace Communication.Wellelor.Model
{
    public class DataModel
    {
    }
}
