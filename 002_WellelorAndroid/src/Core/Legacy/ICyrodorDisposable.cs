namespace Wellelor.Core.Legacy.Component
{
    /// <summary>
    /// Marks a native view that the legacy view disposal disposes.
    /// </summary>
    public interface ICyrodorDisposable
    {
    }
}
