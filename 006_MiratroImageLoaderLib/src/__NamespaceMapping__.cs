/*
 * Declares delegate types matching the raw native signatures that Java calls arrive with. Each
 * takes the JNI environment pointer and a class or object handle first, then the method's
 * arguments, with object references passed as IntPtr handles. A native-callback handler needs one
 * of these whose shape matches its Java method's descriptor.
 */
using System;

/// <summary>
/// Names spell the signature in JNI type letters: the two P's are the leading pointers, then one
/// letter per argument, then, after the underscore, the return type; here PPFFJ_L means float,
/// float and long in, and an object handle out.
/// </summary>
delegate IntPtr _JniMarshal_PPFFJ_L (IntPtr jnienv, IntPtr klass, float p0, float p1, long p2);
delegate IntPtr _JniMarshal_PPFF_L (IntPtr jnienv, IntPtr klass, float p0, float p1);
delegate float _JniMarshal_PPIF_F (IntPtr jnienv, IntPtr klass, int p0, float p1);
delegate IntPtr _JniMarshal_PPIIJ_L (IntPtr jnienv, IntPtr klass, int p0, int p1, long p2);
delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate float _JniMarshal_PPIJ_F (IntPtr jnienv, IntPtr klass, int p0, long p1);
delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate float _JniMarshal_PPJ_F (IntPtr jnienv, IntPtr klass, long p0);
delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
delegate IntPtr _JniMarshal_PPLIL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
delegate IntPtr _JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
delegate IntPtr _JniMarshal_PPLLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2);
delegate void _JniMarshal_PPLLLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, long p3);
delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Z marks a JNI boolean, which is marshalled here as a managed bool return.
/// </summary>
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// V after the underscore marks a void return, so nothing goes back to Java.
/// </summary>
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
