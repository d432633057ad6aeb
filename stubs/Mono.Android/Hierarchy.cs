// Stand-in for Mono.Android / AndroidX / Material: the class hierarchy that every part of the
// stand-in shares. Members live in the partial declarations of the other files of this folder.
namespace Java.Lang
{
    public partial class Object : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable { }
    public partial class Throwable : global::System.Exception, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable { }
    public partial class Exception : Throwable { }
    public partial class RuntimeException : Exception { }
}
namespace Android.Runtime { public partial interface IJavaObject : global::System.IDisposable { } }
namespace Java.Interop { public partial interface IJavaPeerable : global::System.IDisposable { } }
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object { }
    public partial class ContextWrapper : Context { }
    public abstract partial class BroadcastReceiver : Java.Lang.Object { }
}
namespace Android.Views
{
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper { }
    public partial class View : Java.Lang.Object { }
    public abstract partial class ViewGroup : View { }
}
namespace Android.App
{
    public partial class Activity : Android.Views.ContextThemeWrapper { }
    public partial class Application : Android.Content.ContextWrapper { }
    public abstract partial class Service : Android.Content.ContextWrapper { }
    public partial class Dialog : Java.Lang.Object { }
}
namespace AndroidX.Core.App { public partial class ComponentActivity : Android.App.Activity { } }
namespace AndroidX.Activity { public partial class ComponentActivity : AndroidX.Core.App.ComponentActivity { } }
namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : AndroidX.Activity.ComponentActivity { }
    public partial class Fragment : Java.Lang.Object { }
    public partial class DialogFragment : Fragment { }
}
namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity { }
    public partial class AppCompatDialog : Android.App.Dialog { }
    public partial class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment { }
}
namespace Android.Widget
{
    public partial class FrameLayout : Android.Views.ViewGroup { }
    public partial class LinearLayout : Android.Views.ViewGroup { }
    public partial class RelativeLayout : Android.Views.ViewGroup { }
    public partial class TextView : Android.Views.View { }
    public partial class EditText : TextView { }
    public partial class Button : TextView { }
    public partial class ImageView : Android.Views.View { }
}
namespace Android.Graphics.Drawables { public abstract partial class Drawable : Java.Lang.Object { } }
