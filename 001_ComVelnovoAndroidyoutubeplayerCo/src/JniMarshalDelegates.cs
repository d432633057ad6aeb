// Stand-in for the generated marshal delegates that this folder's files name (missing from this folder).
internal delegate void _JniMarshal_PPLF_V (nint jnienv, nint klass, nint p0, float p1);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
