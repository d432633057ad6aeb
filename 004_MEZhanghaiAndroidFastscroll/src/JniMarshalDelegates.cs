// Stand-in for the generated marshal delegates that this folder's files name (missing from this folder).
internal delegate nint _JniMarshal_PPIIII_L (nint jnienv, nint klass, int p0, int p1, int p2, int p3);
/// <summary>
/// Every delegate here starts with the same pair of parameters: the JNI environment pointer and the
/// Java object or class reference of the call.
/// </summary>
internal delegate void _JniMarshal_PPIIII_V (nint jnienv, nint klass, int p0, int p1, int p2, int p3);
internal delegate nint _JniMarshal_PPIII_L (nint jnienv, nint klass, int p0, int p1, int p2);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
/// <summary>
/// Java object arguments and results cross as nint JNI handles, and managed wrappers must be
/// obtained from them separately. Int and bool values pass directly.
/// </summary>
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
