/*
 * Shared, mutable transition defaults: a 250 millisecond duration with ease-out easing, held in
 * static fields that any code can read or replace.
 */
using Android.Content;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Animation.Implementation;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using Rect = Android.Graphics.Rect;
using View = Android.Views.View;

namespace Cyrodor.UI.Controller
{
    public static class AnimationSettings
    {
        public static int TransitionDurationMS = 250;
        public static AnimationEasing TransitionInterpolator = AnimationEasing.EaseOut;
    }
}
