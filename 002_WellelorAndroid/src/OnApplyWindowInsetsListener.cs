/*
 * Pads a given view by the system bar insets each time window insets are applied, and returns the
 * insets unchanged.
 */
#region Usings

using System;
using Android.Views;
using AndroidX.Core.Graphics;
using AndroidX.Core.View;

#endregion

internal class OnApplyWindowInsetsListener(View view) : Java.Lang.Object, IOnApplyWindowInsetsListener
{
    private readonly View view = view ?? throw new ArgumentNullException(nameof(view));

    public WindowInsetsCompat OnApplyWindowInsets(View v, WindowInsetsCompat insets)
    {
        var systemBars = insets.GetInsets(WindowInsetsCompat.Type.SystemBars());
        // The padding goes on the view passed to the constructor, not on the v argument.
        this.view.SetPadding(systemBars.Left, systemBars.Top, systemBars.Right, systemBars.Bottom);
        return insets;
    }
}
