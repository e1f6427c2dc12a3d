/*
 * Animates a value of any type toward ToValue through supplied getter and setter delegates.
 */
using System;

namespace Cyrodor.UI.Animation
{
	public interface IPropertyAnimation<TPropertyType> : IAnimation
	{
		#region Properties
		Func<TPropertyType> PropertyGetter { get; set; }
		Action<TPropertyType> PropertySetter { get; set; }

		TPropertyType ToValue { get; set; }
		#endregion
	}
}
