/*
 * Applies style values to a live element. Size, gravity, visibility and opacity are read and
 * written straight on the element. Graphic, padding and margin values go through property
 * implementors built by the shared factory. Setting Element creates those three implementors, so
 * Element must be assigned before any graphic, padding or margin property is used, or the call
 * hits a null reference. Dispose drops the element, then disposes and clears the three
 * implementors.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
	public class UIElementStyleImp : IUIElementStyleImplementor, IUIElementStyle, IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams, IDisposable
	{
		/// <summary>
		/// Subclasses reach this only through the Element property, whose setter runs OnElementSet.
		/// </summary>
		private IUIElement element;
		private IGraphicPropertyImp graphicImp;
		private IMarginPropertyImp marginImp;
		private IPaddingPropertyImp paddingImp;

		public Color BackgroundColor
		{
			get { return graphicImp.BackgroundColor; }
			set { graphicImp.BackgroundColor = value; }
		}

		public Color BorderColor
		{
			get { return graphicImp.BorderColor; }
			set { graphicImp.BorderColor = value; }
		}

		public int BorderWidth
		{
			get { return graphicImp.BorderWidth; }
			set { graphicImp.BorderWidth = value; }
		}

		public float CornerRadius
		{
			get { return graphicImp.CornerRadius; }
			set { graphicImp.CornerRadius = value; }
		}

		public Corners CornersWithRadius
		{
			get { return graphicImp.CornersWithRadius; }
			set { graphicImp.CornersWithRadius = value; }
		}

		/// <summary>
		/// Subclasses can extend OnElementSet to build their own native helpers from the new
		/// element.
		/// </summary>
		public IUIElement Element
		{
			get { return element; }
			set
			{
				element = value;
				OnElementSet();
			}
		}

		public GradientInfo GradientInfo
		{
			get { return graphicImp.GradientInfo; }
			set { graphicImp.GradientInfo = value; }
		}

		/// <summary>
		/// Size, gravity, visibility and opacity have no helper and go straight to the element, so
		/// they need Element to be set as well.
		/// </summary>
		public int Height
		{
			get { return element.Height; }
			set { element.Height = value; }
		}

		public SizeMode HeightMode
		{
			get { return element.HeightMode; }
			set { element.HeightMode = value; }
		}

		public float HeightPercent
		{
			get { return element.HeightPercent; }
			set { element.HeightPercent = value; }
		}

		public LayoutGravity HorizontalLayoutGravity
		{
			get { return element.HorizontalLayoutGravity; }
			set { element.HorizontalLayoutGravity = value; }
		}

		/// <summary>
		/// Write-only; the single value is handed whole to the margin implementor.
		/// </summary>
		public int Margin
		{
			set { marginImp.Margin = value; }
		}

		public int MarginBottom
		{
			get { return marginImp.MarginBottom; }
			set { marginImp.MarginBottom = value; }
		}

		public int MarginLeft
		{
			get { return marginImp.MarginLeft; }
			set { marginImp.MarginLeft = value; }
		}

		public int MarginRight
		{
			get { return marginImp.MarginRight; }
			set { marginImp.MarginRight = value; }
		}

		public int MarginTop
		{
			get { return marginImp.MarginTop; }
			set { marginImp.MarginTop = value; }
		}

		public float Opacity
		{
			get { return element.Opacity; }
			set { element.Opacity = value; }
		}

		public int Padding
		{
			set { paddingImp.Padding = value; }
		}

		public int PaddingBottom
		{
			get { return paddingImp.PaddingBottom; }
			set { paddingImp.PaddingBottom = value; }
		}

		public int PaddingLeft
		{
			get { return paddingImp.PaddingLeft; }
			set { paddingImp.PaddingLeft = value; }
		}

		public int PaddingRight
		{
			get { return paddingImp.PaddingRight; }
			set { paddingImp.PaddingRight = value; }
		}

		public int PaddingTop
		{
			get { return paddingImp.PaddingTop; }
			set { paddingImp.PaddingTop = value; }
		}

		public LayoutGravity VerticalLayoutGravity
		{
			get { return element.VerticalLayoutGravity; }
			set { element.VerticalLayoutGravity = value; }
		}

		public Visibility Visibility
		{
			get { return element.Visibility; }
			set { element.Visibility = value; }
		}

		public int Width
		{
			get { return element.Width; }
			set { element.Width = value; }
		}

		public SizeMode WidthMode
		{
			get { return element.WidthMode; }
			set { element.WidthMode = value; }
		}

		public float WidthPercent
		{
			get { return element.WidthPercent; }
			set { element.WidthPercent = value; }
		}

		/// <summary>
		/// Each implementor is null-checked, so Dispose also works when Element was never set.
		/// After Dispose, every property that reads through the element or an implementor throws.
		/// </summary>
		public virtual void Dispose()
		{
			element = null;
			graphicImp?.Dispose();
			graphicImp = null;
			paddingImp?.Dispose();
			paddingImp = null;
			marginImp?.Dispose();
			marginImp = null;
		}

		/// <summary>
		/// Passes all four sides to the margin implementor in one call rather than through four
		/// property setters.
		/// </summary>
		public void SetMargin(int left, int top, int right, int bottom)
		{
			marginImp.SetMargin(left, top, right, bottom);
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
			paddingImp.SetPadding(left, top, right, bottom);
		}

		/// <summary>
		/// Each implementor is made for the current Element through the singleton factory. An
		/// override that skips the base call leaves the graphic, padding and margin properties
		/// without a backing implementor.
		/// </summary>
		protected virtual void OnElementSet()
		{
			graphicImp = PropertyImplementorFactory.Instance.MakeProperty<IGraphicPropertyImp>(Element);
			paddingImp = PropertyImplementorFactory.Instance.MakeProperty<IPaddingPropertyImp>(Element);
			marginImp = PropertyImplementorFactory.Instance.MakeProperty<IMarginPropertyImp>(Element);
		}
	}
}
