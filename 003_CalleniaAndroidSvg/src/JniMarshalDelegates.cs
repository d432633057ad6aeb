// Stand-in for the generated marshal delegates that this folder's files name (missing from this folder).
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
