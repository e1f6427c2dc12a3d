namespace Communication.Wellelor.Model
{
    /// <summary>
    /// Data is the address of the user's communication preference center.
    /// </summary>
    public class UserPreferenceCenterData : DataModel
    {
        public string Data { get; set; }
    }
}
