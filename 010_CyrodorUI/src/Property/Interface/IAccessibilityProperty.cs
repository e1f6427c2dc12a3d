using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
	/// <summary>
	/// Defines properties used to set Accessibility.
	/// </summary>
	public interface IAccessibilityProperty : IEnabled
	{
		/// <summary>
		/// Gets or sets the AccessibilityLabel used to describe a view to an accessibility service.
		/// </summary>
		string AccessibilityLabel { get; set; }

		/// <summary>
		/// Indicates whether this view should be considered an accessibility element.
		/// </summary>
		bool IsAccessibilityElement { get; set; }
	}
}
