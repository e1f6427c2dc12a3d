/*
 * Reports whether the current Android UI mode includes the car type, and uses that same answer to
 * decide whether to block autoplay. The constructor passes the application context through an
 * InstanceHolder, and disposing releases that holder.
 */
using System;
using Android.Content.Res;
using Cyrodor.UI.App;
using Wellelor.Core.Auto;
using Cyrodor.UI.Utils;

namespace Wellelor.Android.utilities
{
	/// <summary>
	/// A utility class for checking if we're currently connected to Android Auto
	/// </summary>
	public class AutoHelper : IAutoHelper
	{
		private readonly AndroidApplicationContext applicationContext;
		private readonly InstanceHolder instanceHolder = new InstanceHolder();

		public AutoHelper(AndroidApplicationContext applicationContext)
		{
			this.applicationContext = instanceHolder.Hold(applicationContext);
		}

		/// <summary>
		/// The configuration is read again on each access, so a change in UI mode shows up without
		/// creating a new helper.
		/// </summary>
		public bool ConnectedToAuto => applicationContext.Resources.Configuration.UiMode.HasFlag(UiMode.TypeCar);

		public bool PreventsAutoplay => ConnectedToAuto;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected void Dispose(bool disposing)
		{
			if (disposing) {
                instanceHolder.Dispose();
            }
		}
	}
}
