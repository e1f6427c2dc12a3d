using Cyrodor.Chromecast.View;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.Chromecast.Property
{
	/// <summary>
	/// Platform implementor of the cast button's properties.
	/// </summary>
	public interface IChromecastButtonPropertyImp : IChromecastButtonProperty, IPropertyImplementor
	{
	}
}
