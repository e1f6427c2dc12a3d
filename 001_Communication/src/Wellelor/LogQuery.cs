/*
 * Sends navigation and play log entries to the server through a request manager and wraps each
 * queued request's promise in one that resolves with no value. The constructor subscribes to login
 * events so the current session token is tracked. When a token is held, navigation logs use an
 * authenticated request. Otherwise they use an anonymous request filled from server config and the
 * current time. Dispose removes those event handlers.
 */
using System;
using System.Collections.Generic;

using Cyrodor.UI.Utils;

using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Implementation;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor
{
	internal class LogQuery : ILogQuery, IDisposable
	{
		private readonly ILogin login;
		private readonly IRequestManager requestManager;
		private readonly IServerConfig serverConfig;
		private readonly Cyrodor.UI.Utils.ISystemTimeProvider timeProvider;
		/// <summary>
		/// Set by SessionRefreshed and cleared to null on log off; null or empty means no session,
		/// which makes navigation logs use the anonymous request.
		/// </summary>
		private string sessionToken;

		public LogQuery(ILogin login, IRequestManager requestManager, Cyrodor.UI.Utils.ISystemTimeProvider timeProvider, IServerConfig serverConfig)
		{
			if (login == null)
			{
				throw new ArgumentNullException("login");
			}

			if (requestManager == null)
			{
				throw new ArgumentNullException("requestManager");
			}

			if (timeProvider == null)
			{
				throw new ArgumentNullException("timeProvider");
			}

			if (serverConfig == null)
			{
				throw new ArgumentNullException("serverConfig");
			}

			this.login = login;
			this.requestManager = requestManager;
			this.serverConfig = serverConfig;
			this.timeProvider = timeProvider;
			// These subscriptions keep this instance reachable from login until Dispose removes
			// them.
			login.OnSessionRefreshed += SessionRefreshed;
			login.OnSessionLogOff += OnSessionLogOff;
		}

		public Cyrodor.UI.Utils.Promise<Cyrodor.UI.Utils.CyrodorVoid, Communication.Wellelor.Model.Error> LogNavigationEvent(IEnumerable<LogItem> logItems)
		{
			BaseRequest request;

			// The token is read when the call is made, so a later refresh or log off does not
			// change a request that was already built.
			if (string.IsNullOrEmpty(sessionToken))
				request = this.MakeLogRequestWithoutSession(logItems);
			else
				request = this.MakeLogRequestWithSession(logItems);

			Promise<Cyrodor.UI.Utils.CyrodorVoid, Communication.Wellelor.Model.Error> promise = new Promise<Cyrodor.UI.Utils.CyrodorVoid, Communication.Wellelor.Model.Error>();
			Promise<Communication.Wellelor.Model.DataModel, Communication.Wellelor.Model.Error> requestPromise = this.requestManager.QueueRequest(request);
			// The returned DataModel is discarded, so callers only learn of success, while a
			// failure passes its Error through unchanged.
			requestPromise.OnThen += (Communication.Wellelor.Model.DataModel d) => promise.Fulfill(null);
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		public Promise<CyrodorVoid, Error> LogPlayEvents(IEnumerable<IPlayLogEvent> playLogEvents)
		{
			Promise<CyrodorVoid, Error> promise = new Promise<CyrodorVoid, Error>();

			// Unlike navigation logs, play events are queued without looking at the session token.
			LogPlayEvents request = new LogPlayEvents { PlayLogEvents = playLogEvents };
			Promise<DataModel, Error> requestPromise = this.requestManager.QueueRequest(request);
			requestPromise.OnThen += model => promise.Fulfill(null);
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		private BaseRequest MakeLogRequestWithoutSession(IEnumerable<LogItem> logItems)
		{
			LogNavigationEventWithoutSession request = new LogNavigationEventWithoutSession();
			request.DeviceId = serverConfig.DeviceId;
			request.Language = serverConfig.Language;
			request.Platform = serverConfig.Platform;
			request.Product = new Communication.Wellelor.Model.Product { Name = serverConfig.Product };
			request.ClientApp = serverConfig.ClientApp;
			// The client time is taken when the request is built, just before it is queued.
			request.ClientTime = timeProvider.Now();

			foreach(var item in logItems)
			{
				request.LogItems.Add(item);
			}

			return request;
		}

		private BaseRequest MakeLogRequestWithSession(System.Collections.Generic.IEnumerable<Request.Parameters.LogItem> logItems)
		{
			LogNavigationEvent request = new LogNavigationEvent { Token = sessionToken };

			foreach(var item in logItems)
			{
				request.LogItems.Add(item);
			}

			return request;
		}

		private void SessionRefreshed(Communication.Wellelor.Model.Session newSession)
		{
			// Replaces any earlier token, and later navigation logs carry this one.
			sessionToken = newSession.Token;
		}

		private void OnSessionLogOff()
		{
			sessionToken = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			// Handlers are removed only on the disposing path, so a call with false does nothing.
			if (disposing && login != null)
			{
				this.login.OnSessionRefreshed -= SessionRefreshed;
				this.login.OnSessionLogOff -= OnSessionLogOff;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
