// Stand-in for the Android.Graphics.Drawables members that only the binding folders use (TransitionDrawable derives from BitmapDrawable).
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public partial class BitmapDrawable
    {
        protected BitmapDrawable(IntPtr javaReference, JniHandleOwnership transfer) { SetHandle(javaReference, transfer); }
    }
}
