// Stand-in needs of the views part from other parts (empty partials; their owners fill them): Android.OS.IBinder.
namespace Android.OS { public partial interface IBinder : Android.Runtime.IJavaObject { } }
