/*
 * Connects the Facebook SDK's login flow to registered login delegates. LogIn registers a callback
 * that refers back to this manager on the main activity's callback manager, then requests read
 * permission for email. OnSuccess, OnError and Cancel pass results only to the most recently added
 * delegate, and do nothing when none is registered.
 */
using Android.App;
using Android.Net;
using Com.Facebook.Login;
using Wellelor.Core.Page.Component;
using Wellelor.Core.Page.Model;
using Cyrodor.UI.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Math = System.Math;
using Exception = System.Exception;

namespace Wellelor.Android.Facebook
{
	/// <summary>
	/// Concrete implementation of the <see cref="IFacebookManager"/> interface for the Android platform.
	/// </summary>
	public class AndroidFacebookManager : IFacebookManager, IDisposable
	{
		private readonly IActivityService activityService;
		
		/// <summary>
		/// The order matters, because only the last entry receives results.
		/// </summary>
		private readonly List<IFacebookLoginDelegate> loginDelegates = new List<IFacebookLoginDelegate>();
		
		/// <summary>
		/// The cast throws if the current activity is not a MainActivity.
		/// </summary>
		private MainActivity Activity => (MainActivity) activityService.Activity; 
		
		public AndroidFacebookManager(IActivityService activityService)
		{
			this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
		}
		
		/// <inheritdoc/>
		public void AddLoginDelegate(IFacebookLoginDelegate loginDelegate) {
			loginDelegates.Add(loginDelegate);
		}
		
		/// <inheritdoc/>
		public void Cancel()
		{
			loginDelegates.LastOrDefault()?.OnFacebookLoginCancel();
		}
		
		/// <inheritdoc/>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <inheritdoc/>
		public void LogIn() {
			// Each call registers a new callback object.
			LoginManager.Instance.RegisterCallback(Activity.FacebookCallbackManager, 
				new AndroidFacebookLoginCallback { FacebookManager = this });
			LoginManager.Instance.LogInWithReadPermissions(Activity, new [] { "email" });
		}
		
		/// <inheritdoc/>
		public void Logout()
		{
			LoginManager.Instance.LogOut();
		}
		
		/// <inheritdoc/>
		public void OnError() {
			loginDelegates.LastOrDefault()?.OnFacebookAuthenticationError();
		}
		
		/// <inheritdoc/>
		public void OnSuccess (Com.Facebook.AccessToken accessToken)
		{
			// Only when the granted permissions include FacebookPermission is the token passed on;
			// otherwise the delegate is told that the login came back without email.
			if(accessToken.Permissions.Contains(ExternalLoginModel.FacebookPermission))
			{
				loginDelegates.LastOrDefault()?.OnFacebookLogOnComplete(accessToken.Token);
			}
			else
			{
				loginDelegates.LastOrDefault()?.OnFacebookAuthenticationWithoutEmail();
			}
		}
		
		/// <inheritdoc/>
		public void RemoveLoginDelegate(IFacebookLoginDelegate loginDelegate) {
			// List.Remove drops only the first matching entry, so a delegate added twice stays
			// registered once.
			loginDelegates.Remove(loginDelegate);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				loginDelegates.Clear();
			}
		}
	}
}
