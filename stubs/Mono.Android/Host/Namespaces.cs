// Stand-in for Android.Provider, Android.Media (+Session), Android.Service.Notification, Android.Telecom, Android.Transitions,
// Android.Renderscripts and Android.Icu.*: the app only names these namespaces in using directives (and two types in
// `using static`), so each holds the one type it is known by.
namespace Android.Provider { public partial class MediaStore : Java.Lang.Object { } }
namespace Android.Media { public partial class MediaPlayer : Java.Lang.Object { } }
namespace Android.Media.Session { public sealed partial class MediaSession : Java.Lang.Object { } }
namespace Android.Service.Notification { public partial class StatusBarNotification : Java.Lang.Object { } }
namespace Android.Telecom { public partial class TelecomManager : Java.Lang.Object { } }
namespace Android.Transitions { public partial class TransitionSet : Java.Lang.Object { } }
namespace Android.Renderscripts { public partial class Element : Java.Lang.Object { } }
namespace Android.Icu.Lang { public sealed partial class UCharacter : Java.Lang.Object { } }
namespace Android.Icu.Util { public sealed partial class ULocale : Java.Lang.Object { } }
namespace Android.Icu.Text { public sealed partial class ListFormatter : Java.Lang.Object { } }
// Namespaces of no helper's area that the app also names only in using directives.
namespace Android.Opengl { public partial class GLES20 : Java.Lang.Object { } }
namespace Android.Hardware.Camera2 { public sealed partial class CameraManager : Java.Lang.Object { } }
namespace Android.InputMethodServices { public partial class KeyboardView : Java.Lang.Object { } }
namespace AndroidX.Core.Content.Res { public partial class ConfigurationHelper : Java.Lang.Object { } }
namespace AndroidX.Core.Util { public partial interface IConsumer : Android.Runtime.IJavaObject { void Accept(Java.Lang.Object t); } }
