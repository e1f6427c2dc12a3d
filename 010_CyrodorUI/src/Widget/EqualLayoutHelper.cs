/*
 * Keeps a container ViewGroup reference that Dispose clears; AdjustChildren returns false without
 * touching any child.
 */
using System;
using Android.Views;

namespace Cyrodor.UI.Widget
{
    public class EqualLayoutHelper : IDisposable
    {
        private ViewGroup container;

        public EqualLayoutHelper(ViewGroup aContainer)
        {
            container = aContainer;
        }

        public bool AdjustChildren()
        {
            return false;
        }

        public void Dispose()
        {
            container = null;
        }

        public void RestoreOriginalParams()
        {
        }
    }
}
