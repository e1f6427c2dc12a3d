// Stand-in for Android.Transitions.ChangeBounds.
namespace Android.Transitions
{
    public partial class ChangeBounds : Transition
    {
    }
}
