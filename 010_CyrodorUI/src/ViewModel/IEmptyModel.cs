namespace Cyrodor.UI.ViewModel
{
    /// <summary>
    /// The model of a screen that shows no data.
    /// </summary>
    public interface IEmptyModel : IModel
    {
    }
}
