using Android.Content;
using Cyrodor.UI.App;

namespace Wellelor.Core.Command
{
    public class CommandManager : ICommandManager
    {
        private readonly AndroidApplicationContext context;

        public CommandManager(AndroidApplicationContext context)
        {
            this.context = context;
        }

        public void RestartApp()
        {
            // A new task with the launcher screen replaces every screen that is open.
            var intent = new Intent(context, typeof(Wellelor.Android.MainActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            context.Application.StartActivity(intent);
        }
    }
}
