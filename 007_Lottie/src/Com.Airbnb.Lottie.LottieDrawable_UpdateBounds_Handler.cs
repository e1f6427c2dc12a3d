/*
 * Delegate shapes for native JNI callbacks: environment and class pointers come first, then the
 * arguments in the order each name spells.
 */
using System;

delegate void _JniMarshal_PPLFFFLLLLFLLLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, float p2, float p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, float p8, IntPtr p9, IntPtr p10, IntPtr p11, int p12, int p13);
delegate IntPtr _JniMarshal_PPLFFF_L (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, float p2, float p3);
