// Stand-in for the Android.Views members that only the binding folders use (an interpolator is passed to Java as a peer).
namespace Android.Views.Animations
{
    public partial interface IInterpolator : Java.Interop.IJavaPeerable { }
}
