/*
 * Supplies the Android package name as the app identifier, reading it from the given application
 * context on each call; disposal does no work of its own.
 */
using System;
using Cyrodor.UI.App;
using Android.Content;
using Wellelor.Core.utilities;

namespace Wellelor.Android
{
    public class AppIdentifierAndroid : IAppIdentifier, IDisposable
    {
        private readonly AndroidApplicationContext context;
        public AppIdentifierAndroid(AndroidApplicationContext context)
        {
            // Rejecting null here keeps later PackageName reads from meeting a null field.
            if (context == null)
                throw new ArgumentNullException("context");
            this.context = context;
        }

        public string BundleIdentifier => context.Application.PackageName;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string GetAppIdentifier()
        {
            return context.Application.PackageName;
        }

        /// <summary>
        /// Empty; subclasses may override it, with disposing true when reached through Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
