/*
 * Lets managed code call a Java object that implements the
 * com.mivadex.starioextension.IDisplayCommandBuilder interface, and lets Java calls reach managed
 * implementations of it. When managed code calls one of the interface methods, the method looks up
 * its JNI method ID on first use, using the wrapped object's runtime class. It then packs the
 * arguments into a stack buffer and calls the Java method on Handle. When Java calls in, the
 * static n_ methods find the managed IDisplayCommandBuilder for a JNI handle and forward the call,
 * and the Get...Handler methods cache the delegates that wrap them. Byte array parameters are
 * copied in and back out around every call, so edits the callee makes are visible to the caller.
 * The constructor must set class_ref before any interface method runs, and Dispose releases it.
 */
using System;
using System.Linq;

using Android.Runtime;
using Java.Interop;

using Com.Mivadex.Starioextension;

namespace Com.Mivadex.Starioextension {
// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']"
[Register("com/mivadex/starioextension/IDisplayCommandBuilder", DoNotGenerateAcw=true)]
internal class IDisplayCommandBuilderInvoker : global::Java.Lang.Object, global::Com.Mivadex.Starioextension.IDisplayCommandBuilder {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='byte']]"
	public unsafe void Append (sbyte p0)
	{
		// The method ID is looked up once per instance and cached in id_append_B. The lookup is
		// made against class_ref, the runtime class of the wrapped object. In the descriptor (B)V,
		// B is one Java byte argument and V is a void result. Java bytes are signed, so this
		// overload takes sbyte, whose range of -128 to 127 matches.
		if (id_append_B == IntPtr.Zero)
			id_append_B = JNIEnv.GetMethodID (class_ref, "append", "(B)V");
		// A one-slot JValue buffer on the stack holds the argument. It lives only until this
		// method returns, which is enough because the JNI call finishes before then.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// CallVoidMethod dispatches virtually, so the method defined by the wrapped object's own
		// Java class is the one that runs.
		JNIEnv.CallVoidMethod (Handle, id_append_B, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	public unsafe void Append (byte[] p0)
	{
		// In the descriptor, [B is a Java byte[]. This overload is a different Java method from
		// (B)V, so it needs its own cached ID.
		if (id_append_arrayB == IntPtr.Zero)
			id_append_arrayB = JNIEnv.GetMethodID (class_ref, "append", "([B)V");
		// Creates a new Java byte[] filled from p0 and returns a local reference to it. The Java
		// method works on this copy, not on the managed array.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// The finally block runs even when the Java call fails, so the copy-back and the release
		// of the local reference still happen.
		try {
			JNIEnv.CallVoidMethod (Handle, id_append_arrayB, __args);
		} finally {
			// When p0 is null there is no managed array to refresh, so both the copy-back and the
			// release are skipped.
			if (p0 != null) {
				// Copies the Java array back into p0, so the managed caller sees any bytes the
				// Java method changed. For example, if Java overwrote index 0, p0[0] now holds
				// that new value.
				JNIEnv.CopyArray (native_p0, p0);
				// Releases the local reference only after the copy-back, because CopyArray still
				// reads through it. Keeping it would add one more entry to the JNI local reference
				// table on each call made within the same native frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendBackSpace']"
	public void AppendBackSpace ()
	{
		// With no arguments there is no JValue buffer, and the parameterless CallVoidMethod
		// overload is used. The descriptor ()V means no parameters and a void result.
		if (id_appendBackSpace == IntPtr.Zero)
			id_appendBackSpace = JNIEnv.GetMethodID (class_ref, "appendBackSpace", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendBackSpace);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean']]"
	public unsafe void AppendBitmap (global::Android.Graphics.Bitmap? p0, bool p1)
	{
		// In the descriptor, L...; names a Java class, here android.graphics.Bitmap, and Z is a
		// Java boolean. Together they match the two-argument overload.
		if (id_appendBitmap_Landroid_graphics_Bitmap_Z == IntPtr.Zero)
			id_appendBitmap_Landroid_graphics_Bitmap_Z = JNIEnv.GetMethodID (class_ref, "appendBitmap", "(Landroid/graphics/Bitmap;Z)V");
		JValue* __args = stackalloc JValue [2];
		// A null bitmap reaches Java as a null reference (IntPtr.Zero). Otherwise the existing JNI
		// handle of the bound Bitmap is passed directly, without creating a new reference.
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// The managed bool is wrapped in a JValue so that it fills the Z slot of the call.
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_appendBitmap_Landroid_graphics_Bitmap_Z, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendCarriageReturn']"
	public void AppendCarriageReturn ()
	{
		if (id_appendCarriageReturn == IntPtr.Zero)
			id_appendCarriageReturn = JNIEnv.GetMethodID (class_ref, "appendCarriageReturn", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendCarriageReturn);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendClearScreen']"
	public void AppendClearScreen ()
	{
		if (id_appendClearScreen == IntPtr.Zero)
			id_appendClearScreen = JNIEnv.GetMethodID (class_ref, "appendClearScreen", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendClearScreen);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendCodePage']"
	public unsafe void AppendCodePage (global::Com.Mivadex.Starioextension.DisplayCommandBuilderCodePageType? p0)
	{
		// The $ in IDisplayCommandBuilder$CodePageType marks a type nested inside the Java
		// interface. DisplayCommandBuilderCodePageType is the managed type used for it on both
		// call paths.
		if (id_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_ == IntPtr.Zero)
			id_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_ = JNIEnv.GetMethodID (class_ref, "appendCodePage", "(Lcom/mivadex/starioextension/IDisplayCommandBuilder$CodePageType;)V");
		JValue* __args = stackalloc JValue [1];
		// As with the bitmap, a null code page type becomes a Java null, and the Java
		// implementation decides what that means.
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod (Handle, id_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendContrastMode']"
	public unsafe void AppendContrastMode (global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode? p0)
	{
		// Follows the same single-object pattern as AppendCodePage, with the nested ContrastMode
		// type in the descriptor.
		if (id_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_ == IntPtr.Zero)
			id_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_ = JNIEnv.GetMethodID (class_ref, "appendContrastMode", "(Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod (Handle, id_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendCursorMode']"
	public unsafe void AppendCursorMode (global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode? p0)
	{
		if (id_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_ == IntPtr.Zero)
			id_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_ = JNIEnv.GetMethodID (class_ref, "appendCursorMode", "(Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod (Handle, id_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendDeleteToEndOfLine']"
	public void AppendDeleteToEndOfLine ()
	{
		if (id_appendDeleteToEndOfLine == IntPtr.Zero)
			id_appendDeleteToEndOfLine = JNIEnv.GetMethodID (class_ref, "appendDeleteToEndOfLine", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendDeleteToEndOfLine);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendHomePosition']"
	public void AppendHomePosition ()
	{
		if (id_appendHomePosition == IntPtr.Zero)
			id_appendHomePosition = JNIEnv.GetMethodID (class_ref, "appendHomePosition", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendHomePosition);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendHorizontalTab']"
	public void AppendHorizontalTab ()
	{
		if (id_appendHorizontalTab == IntPtr.Zero)
			id_appendHorizontalTab = JNIEnv.GetMethodID (class_ref, "appendHorizontalTab", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendHorizontalTab);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendInternational']"
	public unsafe void AppendInternational (global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType? p0)
	{
		if (id_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_ == IntPtr.Zero)
			id_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_ = JNIEnv.GetMethodID (class_ref, "appendInternational", "(Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod (Handle, id_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendLineFeed']"
	public void AppendLineFeed ()
	{
		if (id_appendLineFeed == IntPtr.Zero)
			id_appendLineFeed = JNIEnv.GetMethodID (class_ref, "appendLineFeed", "()V");
		JNIEnv.CallVoidMethod (Handle, id_appendLineFeed);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendSpecifiedPosition' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	public unsafe void AppendSpecifiedPosition (int p0, int p1)
	{
		// (II)V takes two Java ints. p0 fills slot 0 and p1 fills slot 1, and JNI passes the
		// buffer by position, so this order must match the Java parameter order. For example,
		// AppendSpecifiedPosition(3, 1) sends 3 as the first int and 1 as the second.
		if (id_appendSpecifiedPosition_II == IntPtr.Zero)
			id_appendSpecifiedPosition_II = JNIEnv.GetMethodID (class_ref, "appendSpecifiedPosition", "(II)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_appendSpecifiedPosition_II, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendTurnOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
	public unsafe void AppendTurnOn (bool p0)
	{
		// Z is a Java boolean, so the single bool argument is passed through one JValue slot.
		if (id_appendTurnOn_Z == IntPtr.Zero)
			id_appendTurnOn_Z = JNIEnv.GetMethodID (class_ref, "appendTurnOn", "(Z)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_appendTurnOn_Z, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendUserDefinedCharacter' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
	public unsafe void AppendUserDefinedCharacter (int p0, int p1, byte[] p2)
	{
		// (II[B)V is two Java ints followed by a byte[], so the array goes in slot 2, after both
		// ints.
		if (id_appendUserDefinedCharacter_IIarrayB == IntPtr.Zero)
			id_appendUserDefinedCharacter_IIarrayB = JNIEnv.GetMethodID (class_ref, "appendUserDefinedCharacter", "(II[B)V");
		// Uses the same copy-in, copy-back and release sequence as Append(byte[]), applied to p2.
		// p0 and p1 are passed by value.
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		try {
			JNIEnv.CallVoidMethod (Handle, id_appendUserDefinedCharacter_IIarrayB, __args);
		} finally {
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='appendUserDefinedDbcsCharacter' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
	public unsafe void AppendUserDefinedDbcsCharacter (int p0, int p1, byte[] p2)
	{
		// Marshals its arguments exactly like AppendUserDefinedCharacter; only the Java method
		// name and its cached ID differ.
		if (id_appendUserDefinedDbcsCharacter_IIarrayB == IntPtr.Zero)
			id_appendUserDefinedDbcsCharacter_IIarrayB = JNIEnv.GetMethodID (class_ref, "appendUserDefinedDbcsCharacter", "(II[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		try {
			JNIEnv.CallVoidMethod (Handle, id_appendUserDefinedDbcsCharacter_IIarrayB, __args);
		} finally {
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='getCommands']"
	public unsafe byte[] GetCommands ()
	{
		// ()[B means no arguments and a Java byte[] result.
		if (id_getCommands == IntPtr.Zero)
			id_getCommands = JNIEnv.GetMethodID (class_ref, "getCommands", "()[B");
		// CallObjectMethod returns a local reference to the Java array. GetArray copies it into a
		// new managed byte[]. Because of TransferLocalRef, GetArray also takes over that
		// reference, so it does not stay behind. The caller gets a copy, so later changes to the
		// Java array do not appear in it.
		return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCommands), JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IDisplayCommandBuilder']/method[@name='getPassThroughCommands']"
	public unsafe byte[] GetPassThroughCommands ()
	{
		if (id_getPassThroughCommands == IntPtr.Zero)
			id_getPassThroughCommands = JNIEnv.GetMethodID (class_ref, "getPassThroughCommands", "()[B");
		// Converts the result the same way as GetCommands, for the getPassThroughCommands method.
		return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPassThroughCommands), JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	/// <summary>
	/// Holds the delegate that Java invokes for append(byte) on a managed implementation. It is
	/// static, so one delegate serves every instance.
	/// </summary>
	static Delegate? cb_append_B;
#pragma warning disable 0169
	/// <summary>
	/// Returns the cached delegate, creating it on the first call. _JniMarshal_PPB_V matches the
	/// shape of n_Append_B: two pointers (the JNI environment and this) plus a byte, with a void
	/// result.
	/// </summary>
	static Delegate GetAppend_BHandler ()
	{
		if (cb_append_B == null)
			cb_append_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_Append_B);
		return cb_append_B;
	}

	/// <summary>
	/// Runs when Java calls append(byte) on an object implemented in managed code. jnienv and
	/// native__this come from JNI, and the byte arrives already as sbyte.
	/// </summary>
	static void n_Append_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		// DoNotTransfer is used because native__this belongs to the JNI caller. The managed
		// IDisplayCommandBuilder for that Java instance is found without taking ownership of the
		// reference.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Append (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Caches the append(byte) method ID. It is an instance field rather than a static one because
	/// the lookup uses class_ref, the concrete class of this particular wrapped object, which can
	/// differ between instances.
	/// </summary>
	IntPtr id_append_B;
	static Delegate? cb_append_arrayB;
#pragma warning disable 0169
	static Delegate GetAppend_arrayBHandler ()
	{
		if (cb_append_arrayB == null)
			cb_append_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Append_arrayB);
		return cb_append_arrayB;
	}

	static void n_Append_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Copies the Java array into a new managed array. p0 may be null, as its nullable type and
		// the check below allow.
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.Append (p0);
		// Writes the managed array back into the Java array after the managed call, so changes the
		// implementation makes reach the Java caller. This mirrors the managed-to-Java path, which
		// copies back after its own call.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
	}
#pragma warning restore 0169

	IntPtr id_append_arrayB;
	static Delegate? cb_appendBackSpace;
#pragma warning disable 0169
	static Delegate GetAppendBackSpaceHandler ()
	{
		if (cb_appendBackSpace == null)
			cb_appendBackSpace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendBackSpace);
		return cb_appendBackSpace;
	}

	static void n_AppendBackSpace (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendBackSpace ();
	}
#pragma warning restore 0169

	IntPtr id_appendBackSpace;
	static Delegate? cb_appendBitmap_Landroid_graphics_Bitmap_Z;
#pragma warning disable 0169
	static Delegate GetAppendBitmap_Landroid_graphics_Bitmap_ZHandler ()
	{
		if (cb_appendBitmap_Landroid_graphics_Bitmap_Z == null)
			cb_appendBitmap_Landroid_graphics_Bitmap_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_AppendBitmap_Landroid_graphics_Bitmap_Z);
		return cb_appendBitmap_Landroid_graphics_Bitmap_Z;
	}

	/// <summary>
	/// Two JNI arguments arrive here: the bitmap as a raw object handle and the flag as a bool.
	/// </summary>
	static void n_AppendBitmap_Landroid_graphics_Bitmap_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The bitmap handle is also borrowed rather than owned, so DoNotTransfer applies here too.
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendBitmap (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_appendBitmap_Landroid_graphics_Bitmap_Z;
	static Delegate? cb_appendCarriageReturn;
#pragma warning disable 0169
	static Delegate GetAppendCarriageReturnHandler ()
	{
		if (cb_appendCarriageReturn == null)
			cb_appendCarriageReturn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendCarriageReturn);
		return cb_appendCarriageReturn;
	}

	static void n_AppendCarriageReturn (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendCarriageReturn ();
	}
#pragma warning restore 0169

	IntPtr id_appendCarriageReturn;
	static Delegate? cb_appendClearScreen;
#pragma warning disable 0169
	static Delegate GetAppendClearScreenHandler ()
	{
		if (cb_appendClearScreen == null)
			cb_appendClearScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendClearScreen);
		return cb_appendClearScreen;
	}

	static void n_AppendClearScreen (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendClearScreen ();
	}
#pragma warning restore 0169

	IntPtr id_appendClearScreen;
	static Delegate? cb_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_;
#pragma warning disable 0169
	static Delegate GetAppendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_Handler ()
	{
		if (cb_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_ == null)
			cb_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_);
		return cb_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_;
	}

	static void n_AppendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Looks up the managed code page type for the handle, so the implementation receives the
		// same type that the managed-to-Java path sends.
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCodePageType> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendCodePage (p0);
	}
#pragma warning restore 0169

	IntPtr id_appendCodePage_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CodePageType_;
	static Delegate? cb_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_;
#pragma warning disable 0169
	static Delegate GetAppendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_Handler ()
	{
		if (cb_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_ == null)
			cb_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_);
		return cb_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_;
	}

	static void n_AppendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendContrastMode (p0);
	}
#pragma warning restore 0169

	IntPtr id_appendContrastMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_ContrastMode_;
	static Delegate? cb_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_;
#pragma warning disable 0169
	static Delegate GetAppendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_Handler ()
	{
		if (cb_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_ == null)
			cb_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_);
		return cb_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_;
	}

	static void n_AppendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendCursorMode (p0);
	}
#pragma warning restore 0169

	IntPtr id_appendCursorMode_Lcom_mivadex_starioextension_IDisplayCommandBuilder_CursorMode_;
	static Delegate? cb_appendDeleteToEndOfLine;
#pragma warning disable 0169
	static Delegate GetAppendDeleteToEndOfLineHandler ()
	{
		if (cb_appendDeleteToEndOfLine == null)
			cb_appendDeleteToEndOfLine = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendDeleteToEndOfLine);
		return cb_appendDeleteToEndOfLine;
	}

	static void n_AppendDeleteToEndOfLine (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendDeleteToEndOfLine ();
	}
#pragma warning restore 0169

	IntPtr id_appendDeleteToEndOfLine;
	static Delegate? cb_appendHomePosition;
#pragma warning disable 0169
	static Delegate GetAppendHomePositionHandler ()
	{
		if (cb_appendHomePosition == null)
			cb_appendHomePosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendHomePosition);
		return cb_appendHomePosition;
	}

	static void n_AppendHomePosition (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendHomePosition ();
	}
#pragma warning restore 0169

	IntPtr id_appendHomePosition;
	static Delegate? cb_appendHorizontalTab;
#pragma warning disable 0169
	static Delegate GetAppendHorizontalTabHandler ()
	{
		if (cb_appendHorizontalTab == null)
			cb_appendHorizontalTab = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendHorizontalTab);
		return cb_appendHorizontalTab;
	}

	static void n_AppendHorizontalTab (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendHorizontalTab ();
	}
#pragma warning restore 0169

	IntPtr id_appendHorizontalTab;
	static Delegate? cb_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_;
#pragma warning disable 0169
	static Delegate GetAppendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_Handler ()
	{
		if (cb_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_ == null)
			cb_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_);
		return cb_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_;
	}

	static void n_AppendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AppendInternational (p0);
	}
#pragma warning restore 0169

	IntPtr id_appendInternational_Lcom_mivadex_starioextension_IDisplayCommandBuilder_InternationalType_;
	static Delegate? cb_appendLineFeed;
#pragma warning disable 0169
	static Delegate GetAppendLineFeedHandler ()
	{
		if (cb_appendLineFeed == null)
			cb_appendLineFeed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendLineFeed);
		return cb_appendLineFeed;
	}

	static void n_AppendLineFeed (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendLineFeed ();
	}
#pragma warning restore 0169

	IntPtr id_appendLineFeed;
	static Delegate? cb_appendSpecifiedPosition_II;
#pragma warning disable 0169
	static Delegate GetAppendSpecifiedPosition_IIHandler ()
	{
		if (cb_appendSpecifiedPosition_II == null)
			cb_appendSpecifiedPosition_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_AppendSpecifiedPosition_II);
		return cb_appendSpecifiedPosition_II;
	}

	static void n_AppendSpecifiedPosition_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Forwards the two ints in the order received, matching the slot order that
		// AppendSpecifiedPosition uses above.
		__this.AppendSpecifiedPosition (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_appendSpecifiedPosition_II;
	static Delegate? cb_appendTurnOn_Z;
#pragma warning disable 0169
	static Delegate GetAppendTurnOn_ZHandler ()
	{
		if (cb_appendTurnOn_Z == null)
			cb_appendTurnOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_AppendTurnOn_Z);
		return cb_appendTurnOn_Z;
	}

	static void n_AppendTurnOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.AppendTurnOn (p0);
	}
#pragma warning restore 0169

	IntPtr id_appendTurnOn_Z;
	static Delegate? cb_appendUserDefinedCharacter_IIarrayB;
#pragma warning disable 0169
	static Delegate GetAppendUserDefinedCharacter_IIarrayBHandler ()
	{
		if (cb_appendUserDefinedCharacter_IIarrayB == null)
			cb_appendUserDefinedCharacter_IIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AppendUserDefinedCharacter_IIarrayB);
		return cb_appendUserDefinedCharacter_IIarrayB;
	}

	static void n_AppendUserDefinedCharacter_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Only the byte[] needs converting; p0 and p1 arrive as plain ints.
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.AppendUserDefinedCharacter (p0, p1, p2);
		// As in n_Append_arrayB, any edits the implementation makes to p2 are written back to the
		// Java array.
		if (p2 != null)
			JNIEnv.CopyArray (p2, native_p2);
	}
#pragma warning restore 0169

	IntPtr id_appendUserDefinedCharacter_IIarrayB;
	static Delegate? cb_appendUserDefinedDbcsCharacter_IIarrayB;
#pragma warning disable 0169
	static Delegate GetAppendUserDefinedDbcsCharacter_IIarrayBHandler ()
	{
		if (cb_appendUserDefinedDbcsCharacter_IIarrayB == null)
			cb_appendUserDefinedDbcsCharacter_IIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AppendUserDefinedDbcsCharacter_IIarrayB);
		return cb_appendUserDefinedDbcsCharacter_IIarrayB;
	}

	static void n_AppendUserDefinedDbcsCharacter_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.AppendUserDefinedDbcsCharacter (p0, p1, p2);
		if (p2 != null)
			JNIEnv.CopyArray (p2, native_p2);
	}
#pragma warning restore 0169

	IntPtr id_appendUserDefinedDbcsCharacter_IIarrayB;
	static Delegate? cb_getCommands;
#pragma warning disable 0169
	static Delegate GetGetCommandsHandler ()
	{
		if (cb_getCommands == null)
			cb_getCommands = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommands);
		return cb_getCommands;
	}

	/// <summary>
	/// Java expects a byte[] in return, so the managed result must become a Java array before it
	/// goes back.
	/// </summary>
	static IntPtr n_GetCommands (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewArray builds a new Java array from the managed bytes, and its reference is handed
		// back to JNI as the return value.
		return JNIEnv.NewArray (__this.GetCommands ());
	}
#pragma warning restore 0169

	IntPtr id_getCommands;
	static Delegate? cb_getPassThroughCommands;
#pragma warning disable 0169
	static Delegate GetGetPassThroughCommandsHandler ()
	{
		if (cb_getPassThroughCommands == null)
			cb_getPassThroughCommands = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassThroughCommands);
		return cb_getPassThroughCommands;
	}

	static IntPtr n_GetPassThroughCommands (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the pass-through command bytes the same way.
		return JNIEnv.NewArray (__this.GetPassThroughCommands ());
	}
#pragma warning restore 0169

	IntPtr id_getPassThroughCommands;

	/// <summary>
	/// Returns the Java interface class itself, taken from _members. This differs from class_ref,
	/// the concrete class of the wrapped object. Validate checks incoming handles against this
	/// interface class.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returns the single static _members, which every instance of this invoker shares.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Returns the per-instance class_ref, so the value is only set between the constructor and
		// Dispose, which zeroes it.
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Returns the managed peer type recorded in _members, which is
		// IDisplayCommandBuilderInvoker as passed at construction below.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference to the concrete Java class of the wrapped object. It is created in the
	/// constructor and released in Dispose, and every method-ID lookup above relies on it being
	/// set.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Returns the managed IDisplayCommandBuilder for a JNI handle; transfer says whether the
	/// caller's reference is handed over. The new modifier hides the inherited GetObject that has
	/// the same parameters.
	/// </summary>
	public static new IDisplayCommandBuilder? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject <IDisplayCommandBuilder> (handle, transfer);
	}

	/// <summary>
	/// Runs before the base constructor receives the handle. A Java object that does not implement
	/// the interface is therefore rejected before any wrapper state exists.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		// Throws InvalidCastException when the check fails. The message names the object's actual
		// Java class first and the expected interface second.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.mivadex.starioextension.IDisplayCommandBuilder"));
		// Returns the handle unchanged, which lets Validate sit inline in the base constructor
		// call.
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Deletes the global class reference only while it is still set. Zeroing it afterwards
		// means a repeated Dispose skips the delete instead of releasing the same global reference
		// twice.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		// Once class_ref is released, the base class disposes of the wrapped object's own
		// reference.
		base.Dispose (disposing);
	}

	/// <summary>
	/// Wraps an existing Java object; transfer tells the base class how to handle ownership of the
	/// incoming handle.
	/// </summary>
	public IDisplayCommandBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// Asks for the runtime class of the wrapped object, which may be any Java class that
		// implements the interface. The result is a local reference.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		// Promoted to a global reference because a local reference is valid only until the current
		// native call returns, while class_ref must last as long as this wrapper.
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		// The local reference is no longer needed once the global reference exists, so it is
		// released right away.
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Shared member descriptor that pairs the Java interface name with this invoker type.
	/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mivadex/starioextension/IDisplayCommandBuilder", typeof (IDisplayCommandBuilderInvoker));
}

}
