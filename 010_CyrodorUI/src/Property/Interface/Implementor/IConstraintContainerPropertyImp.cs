/*
 * Adds IConstraintContainerProperty to the container implementor contract, adding no members of
 * its own.
 */
namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IConstraintContainerPropertyImp : IContainerPropertyImp, IConstraintContainerProperty
    {
    }
}
