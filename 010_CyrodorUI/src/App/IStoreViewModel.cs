/*
 * Stores view models by string key and can create one from a type, get it or remove it.
 */
using System;
using Cyrodor.UI.ViewModel;

namespace Cyrodor.UI.App
{
	public interface IStoreViewModel
	{
		#region Methods

		Model CreateViewModel(string key, Type viewModelType);
		Model GetViewModel(string key);
		void RemoveViewModel(string key);

		#endregion
	}
}
