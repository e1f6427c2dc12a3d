namespace Cyrodor.UI.ViewModel
{
    /// <summary>
    /// A model with no data.
    /// </summary>
    public class EmptyModel : Model, IEmptyModel
    {
    }
}
