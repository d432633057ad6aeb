// Stand-in for Java.IO and Java.Net: the File and URI peers that the bindings take and return.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public partial class File : Java.Lang.Object
    {
        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Net
{
    [Register("java/net/URI", DoNotGenerateAcw = true)]
    public sealed partial class URI : Java.Lang.Object
    {
        internal URI(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
