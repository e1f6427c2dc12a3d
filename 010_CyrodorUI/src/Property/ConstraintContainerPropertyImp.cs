/*
 * Adds guideline and barrier elements to the native container through the base container's shared
 * add path.
 */
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    public class ConstraintContainerPropertyImp : ContainerPropertyImp, IConstraintContainerPropertyImp
    {
        public void AddChild(IGuidelineElement guideline)
        {
            AddToNativeContainer(guideline);
        }

        public void AddChild(IBarrierElement barrier)
        {
            AddToNativeContainer(barrier);
        }
    }
}
