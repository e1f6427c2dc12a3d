using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Cyrodor.UI.App
{
    /// <summary>
    /// Lets one wrapper be passed wherever a Context, Resources or CyrodorApplication is expected.
    /// Each conversion dereferences the wrapper, so converting a null wrapper throws
    /// NullReferenceException.
    /// </summary>
    public sealed class AndroidApplicationContext
    {
        public AndroidApplicationContext(CyrodorApplication application)
        {
            Application = application;
        }

        public CyrodorApplication Application { get; }

        public Resources Resources => Application.Resources;

        public static implicit operator Context(AndroidApplicationContext applicationContext)
        {
            return applicationContext.Application;
        }

        public static implicit operator Resources(AndroidApplicationContext applicationContext)
        {
            return applicationContext.Application.Resources;
        }

        public static implicit operator CyrodorApplication(AndroidApplicationContext applicationContext)
        {
            return applicationContext.Application;
        }

        public void Dispose()
        {
        }
    }
}
