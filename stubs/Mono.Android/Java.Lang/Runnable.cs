// Stand-in for Java.Lang.Runnable (Mono.Android's managed Runnable wrapping an Action).
using System;

namespace Java.Lang
{
    public sealed partial class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run()
        {
            handler?.Invoke();
        }
    }
}
