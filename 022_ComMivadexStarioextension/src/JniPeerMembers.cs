#pragma warning disable 1591

/// <summary>
/// B maps to sbyte because a Java byte is signed, with a range of -128 to 127.
/// </summary>
delegate void _JniMarshal_PPB_V (global::System.IntPtr jnienv, global::System.IntPtr klass, sbyte p0);
delegate void _JniMarshal_PPIIL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1);
delegate void _JniMarshal_PPI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0);
delegate void _JniMarshal_PPLIII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2, int p3);
delegate void _JniMarshal_PPLIILIII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2, global::System.IntPtr p3, int p4, int p5, int p6);
delegate void _JniMarshal_PPLIILIIL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2, global::System.IntPtr p3, int p4, int p5, global::System.IntPtr p6);
delegate void _JniMarshal_PPLIILII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2, global::System.IntPtr p3, int p4, int p5);
delegate void _JniMarshal_PPLII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, int p2);
/// <summary>
/// One of the few shapes with a return value: the trailing L means the callback hands an object
/// reference back to Java as an IntPtr.
/// </summary>
delegate global::System.IntPtr _JniMarshal_PPLI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
delegate void _JniMarshal_PPLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1);
delegate void _JniMarshal_PPLLLII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3, int p4);
delegate void _JniMarshal_PPLLLIL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3, global::System.IntPtr p4);
delegate void _JniMarshal_PPLLLIZI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3, bool p4, int p5);
delegate void _JniMarshal_PPLLLIZL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3, bool p4, global::System.IntPtr p5);
delegate void _JniMarshal_PPLLLIZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3, bool p4);
delegate void _JniMarshal_PPLLLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, int p3);
delegate void _JniMarshal_PPLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1);
delegate void _JniMarshal_PPLZIZI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2, bool p3, int p4);
/// <summary>
/// Example decoding: PP, then L Z I Z L I, then V gives parameters of object, bool, int, bool,
/// object and int, in that order, and no return value.
/// </summary>
delegate void _JniMarshal_PPLZIZLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2, bool p3, global::System.IntPtr p4, int p5);
delegate void _JniMarshal_PPLZIZLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2, bool p3, global::System.IntPtr p4, global::System.IntPtr p5);
delegate void _JniMarshal_PPLZIZL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2, bool p3, global::System.IntPtr p4);
delegate void _JniMarshal_PPLZIZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2, bool p3);
delegate void _JniMarshal_PPLZI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2);
delegate void _JniMarshal_PPLZLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, global::System.IntPtr p2, int p3);
delegate void _JniMarshal_PPLZLL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, global::System.IntPtr p2, global::System.IntPtr p3);
delegate void _JniMarshal_PPLZL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, global::System.IntPtr p2);
delegate void _JniMarshal_PPLZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1);
/// <summary>
/// The shape used by the listener's onBarcodeDataReceive and onStatusUpdate callbacks, each taking
/// one array or string reference.
/// </summary>
delegate void _JniMarshal_PPL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0);
delegate void _JniMarshal_PPZI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, bool p0, int p1);
delegate void _JniMarshal_PPZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, bool p0);
delegate int _JniMarshal_PP_I (global::System.IntPtr jnienv, global::System.IntPtr klass);
delegate global::System.IntPtr _JniMarshal_PP_L (global::System.IntPtr jnienv, global::System.IntPtr klass);
/// <summary>
/// The shape used by every no-argument listener callback, such as onPrinterOnline.
/// </summary>
delegate void _JniMarshal_PP_V (global::System.IntPtr jnienv, global::System.IntPtr klass);
/// <summary>
/// Z as the return code means the delegate returns a bool for a Java boolean result.
/// </summary>
delegate bool _JniMarshal_PP_Z (global::System.IntPtr jnienv, global::System.IntPtr klass);

#pragma warning restore 1591
