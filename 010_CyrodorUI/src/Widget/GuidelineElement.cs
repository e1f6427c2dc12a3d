/*
 * Places a guideline through a property implementor from PropertyImplementorFactory. It uses the
 * shared UIElement.Style and the base style implementor type rather than a style of its own.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A constraint guideline (Guideline) other elements connect to.
    /// </summary>
    public class GuidelineElement : UIElement, IGuidelineElement
    {
        private IGuidelinePropertyImp guidelineImp;

        public GuidelineElement() : this(UIElement.Style)
        {
        }

        public GuidelineElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            guidelineImp = PropertyImplementorFactory.Instance.MakeProperty<IGuidelinePropertyImp>(this);
        }

        /// <summary>
        /// The four placement properties are write-only: values go straight to the implementor and
        /// cannot be read back through this class.
        /// </summary>
        public int BeginMargin
        {
            set => guidelineImp.BeginMargin = value;
        }

        public int EndMargin
        {
            set => guidelineImp.EndMargin = value;
        }

        public Orientation Orientation
        {
            set => guidelineImp.Orientation = value;
        }

        public float PercentMargin
        {
            set => guidelineImp.PercentMargin = value;
        }

        /// <summary>
        /// Disposes and clears the implementor before the base disposal, and the null check makes a
        /// second call harmless.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                guidelineImp?.Dispose();
                guidelineImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
