/*
 * Lets managed code call a Java object that implements the bezel builder interface when no managed
 * class backs that object. The constructor first checks the handle against the interface. It then
 * keeps a global reference to the object's concrete Java class, which Dispose releases. Each
 * instance method resolves its Java method ID against that class on first use, caches it in a
 * per-instance field, and calls through JNIEnv. The static n_ methods run the other way: Java
 * calls them with raw handles, and they find the managed implementation and forward the call,
 * converting enum arguments and the byte array result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IBezelCommandBuilder']"
	[Register ("com/mivadex/starioextension/IBezelCommandBuilder", DoNotGenerateAcw=true)]
	internal class IBezelCommandBuilderInvoker : global::Java.Lang.Object, global::Com.Mivadex.Starioextension.IBezelCommandBuilder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IBezelCommandBuilder", typeof (IBezelCommandBuilderInvoker));

		/// <summary>
		/// This holds the object's concrete Java class rather than the interface, so method IDs are
		/// resolved on the class that implements them.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IBezelCommandBuilder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.IBezelCommandBuilder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs from the constructor initializer, before the base constructor binds
			// the handle. A handle that does not implement the interface is therefore rejected
			// first, and the error message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mivadex.starioextension.IBezelCommandBuilder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted and then zeroed before the base class
			// disposes, so a second Dispose cannot delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBezelCommandBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current native
			// frame. It is promoted to a global reference, and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_;
#pragma warning disable 0169
		static Delegate GetAppendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_Handler ()
		{
			if (cb_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_ == null)
				cb_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_);
			return cb_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_;
		}

		/// <summary>
		/// Java enters here with raw handles. Neither the receiver nor the argument is owned by
		/// this code, hence DoNotTransfer, and a null Java argument becomes a null p0.
		/// </summary>
		static void n_AppendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivadex.Starioextension.IBezelCommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IBezelCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppendAutomaticPageLength (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field is zero until the first call. Each invoker keeps its own ID because class_ref
		/// can be a different Java class for each instance.
		/// </summary>
		IntPtr id_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_;
		public unsafe void AppendAutomaticPageLength (global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType p0)
		{
			if (id_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_ == IntPtr.Zero)
				id_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_ = JNIEnv.GetMethodID (class_ref, "appendAutomaticPageLength", "(Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;)V");
			JValue* __args = stackalloc JValue [1];
			// A null enum is passed to Java as a null reference; nothing is thrown on the managed
			// side.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Calling through the method ID lets dispatch follow the Java object's own class.
			JNIEnv.CallVoidMethod  (Handle, id_appendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_, __args);
		}

		static Delegate cb_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_;
#pragma warning disable 0169
		static Delegate GetAppendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_Handler ()
		{
			if (cb_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_ == null)
				cb_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_);
			return cb_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_;
		}

		static void n_AppendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivadex.Starioextension.IBezelCommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IBezelCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mivadex.Starioextension.BezelCommandBuilderMode p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppendBezelMode (p0);
		}
#pragma warning restore 0169

		IntPtr id_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_;
		public unsafe void AppendBezelMode (global::Com.Mivadex.Starioextension.BezelCommandBuilderMode p0)
		{
			if (id_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_ == IntPtr.Zero)
				id_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_ = JNIEnv.GetMethodID (class_ref, "appendBezelMode", "(Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;)V");
			JValue* __args = stackalloc JValue [1];
			// As with the page-length method, a null mode becomes a null Java reference, and what
			// happens then is decided by the Java method.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_appendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_, __args);
		}

		static Delegate cb_getCommands;
#pragma warning disable 0169
		static Delegate GetGetCommandsHandler ()
		{
			if (cb_getCommands == null)
				cb_getCommands = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommands);
			return cb_getCommands;
		}

		static IntPtr n_GetCommands (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.IBezelCommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IBezelCommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray creates a Java byte[] from the managed result, and its local reference
			// becomes the value returned to Java.
			return JNIEnv.NewArray (__this.GetCommands ());
		}
#pragma warning restore 0169

		IntPtr id_getCommands;
		public unsafe byte[] GetCommands ()
		{
			if (id_getCommands == IntPtr.Zero)
				id_getCommands = JNIEnv.GetMethodID (class_ref, "getCommands", "()[B");
			// The []B descriptor means a Java byte array, and the cast depends on GetArray
			// building a byte[] from it. TransferLocalRef lets GetArray free the call result's
			// local reference.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCommands), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
