internal delegate nint _JniMarshal_PPD_L (nint jnienv, nint klass, double p0);
internal delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);
internal delegate nint _JniMarshal_PPJ_L (nint jnienv, nint klass, long p0);
internal delegate nint _JniMarshal_PPLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);
/// <summary>
/// The PP_ delegates take no Java arguments, only the two leading handles.
/// </summary>
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate long _JniMarshal_PP_J (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
