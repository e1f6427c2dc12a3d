// Stand-in for Java.Lang.Thread: a managed thread that calls Run.
namespace Java.Lang
{
    public partial class Thread : Object, IRunnable
    {
        readonly System.Threading.Thread thread;

        public Thread() : this(null) { }

        public Thread(string name)
        {
            Name = name;
            // Made a background thread; a new Java thread is non-daemon by default.
            thread = new System.Threading.Thread(Run) { IsBackground = true, Name = name };
        }

        public string Name { get; set; }

        public virtual void Run() { }

        public void Start()
        {
            thread.Start();
        }
    }
}
