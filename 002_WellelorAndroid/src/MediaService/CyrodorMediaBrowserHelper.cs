/*
 * Creates a MediaBrowser for CyrodorMediaBrowserService and connects it on OnStart, then
 * disconnects and drops it on OnStop. The nullable browser field is the only state: a second
 * OnStart while connected does nothing, and OnStart after OnStop builds a fresh browser.
 */
using Android.Content;
using Android.Media.Browse;
using Android.Util;
using Android.OS;
using Android.Service.Media;
using Java.Lang;
using Android.Media.Session;

namespace Wellelor.Android.MediaService
{
    class CyrodorMediaBrowserHelper
    {
        readonly Context context;
        readonly MediaBrowserConnectionCallback mediaBrowserConnectionCallback;
        MediaBrowser? mediaBrowser;

        public CyrodorMediaBrowserHelper(Context context)
        {
            this.context = context;
            // One callback instance is shared by every browser OnStart creates.
            mediaBrowserConnectionCallback = new MediaBrowserConnectionCallback();
        }

        public void OnStart()
        {
            if (mediaBrowser == null)
            {
                // The component is named from the service's Java class name, so it must match the
                // registered CyrodorMediaBrowserService.
                mediaBrowser = new MediaBrowser(context,
                                                new ComponentName(context, Class.FromType(typeof(CyrodorMediaBrowserService)).Name),
                                                mediaBrowserConnectionCallback, null);
                // Connect returns before the connection is made; the outcome arrives later through
                // the callback.
                mediaBrowser.Connect();
            }
        }

        public void OnStop()
        {
            if (mediaBrowser != null)
            {
                mediaBrowser.Disconnect();
                // Clearing the field is what lets the next OnStart create a new browser.
                mediaBrowser = null;
            }
        }

        class MediaBrowserConnectionCallback : MediaBrowser.ConnectionCallback
        {
            public override void OnConnected()
            {
              
            }
        }
    }
}
