/*
 * A data model with one flag saying whether the store is available.
 */
namespace Communication.Wellelor.Model
{
    public class StoreAvailability : DataModel
    {
        public bool IsAvailable { get; set; }
    }
}
