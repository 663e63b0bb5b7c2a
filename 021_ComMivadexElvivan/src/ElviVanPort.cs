/*
 * Binds a Java class, registered on the type as com/mivadex/elvivan/ElviVanPort, to managed code
 * in both directions. Static members and the non-abstract getters call into Java through the
 * shared _members table. At that boundary they convert strings, byte arrays, maps and lists, and
 * they free the local JNI references they create in finally blocks. For each Java method a managed
 * subclass can override, a lazily cached delegate and a static n_ method let Java reach that
 * override: the n_ method finds the managed peer for the JNI handle, calls the member, and turns
 * the result back into a JNI handle. Instances are either built here, which creates the Java
 * object, or wrapped around a handle that Java already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Elvivan
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']"
	[global::Android.Runtime.Register ("com/mivadex/elvivan/ElviVanPort", DoNotGenerateAcw=true)]
	public abstract class ElviVanPort : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the JNI class lookup and method IDs, keyed by "name.signature" strings. Every
		/// call in this class goes through this table, so a signature string that differs from the
		/// Java method's real descriptor cannot be resolved at call time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/ElviVanPort", typeof (ElviVanPort));

		/// <summary>
		/// Hides the base class_ref and returns the raw JNI handle of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing the base class this table makes its invocation machinery resolve methods against
		/// this Java class instead of java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The runtime compares the instance's type against this class and this type when it
		/// decides how to dispatch calls from the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes over
		/// the reference it is given or leaves it with the caller; the invoker subclass relies on
		/// this path when Java returns an instance.
		/// </summary>
		protected ElviVanPort (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/constructor[@name='ElviVanPort' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ElviVanPort () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means Java created the object first and is now building its
			// managed peer, so creating a second Java instance would leave two objects for one
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for GetType()'s registered class, so a managed subclass
				// gets its own Java class. The handle is set before FinishCreateInstance runs the
				// Java constructor, so any callback from that constructor can already find this
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getDipSwitchInformation;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler, by the name in the Register attribute, when it registers
		/// native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetDipSwitchInformationHandler ()
		{
			if (cb_getDipSwitchInformation == null)
				cb_getDipSwitchInformation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDipSwitchInformation);
			return cb_getDipSwitchInformation;
		}

		/// <summary>
		/// Java calls this with its environment and the receiver's handle. DoNotTransfer leaves
		/// ownership of the receiver reference with Java. The dictionary is returned as a new local
		/// reference for Java to use.
		/// </summary>
		static IntPtr n_GetDipSwitchInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::Java.Lang.Boolean>.ToLocalJniHandle (__this.DipSwitchInformation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getDipSwitchInformation' and count(parameter)=0]"
		public abstract global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Boolean> DipSwitchInformation {
			// No managed body exists, so reads reach Java only through ElviVanPortInvoker or a
			// subclass override.
			[Register ("getDipSwitchInformation", "()Ljava/util/Map;", "GetGetDipSwitchInformationHandler")] get;
		}

		/// <summary>
		/// Cached delegate for the firmware map callback, built on first request.
		/// </summary>
		static Delegate cb_getFirmwareInformation;
#pragma warning disable 0169
		static Delegate GetGetFirmwareInformationHandler ()
		{
			if (cb_getFirmwareInformation == null)
				cb_getFirmwareInformation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmwareInformation);
			return cb_getFirmwareInformation;
		}

		/// <summary>
		/// Same path as the DIP switch map, with string values instead of Java Boolean values.
		/// </summary>
		static IntPtr n_GetFirmwareInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.FirmwareInformation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getFirmwareInformation' and count(parameter)=0]"
		public abstract global::System.Collections.Generic.IDictionary<string, string> FirmwareInformation {
			[Register ("getFirmwareInformation", "()Ljava/util/Map;", "GetGetFirmwareInformationHandler")] get;
		}

		static Delegate cb_getPortName;
#pragma warning disable 0169
		static Delegate GetGetPortNameHandler ()
		{
			if (cb_getPortName == null)
				cb_getPortName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPortName);
			return cb_getPortName;
		}

		/// <summary>
		/// NewString creates a Java string local reference, which is returned to the Java caller.
		/// </summary>
		static IntPtr n_GetPortName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PortName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getPortName' and count(parameter)=0]"
		public virtual unsafe string PortName {
			// Virtual dispatch in Java reaches a managed override through n_GetPortName, so a
			// managed override is not bypassed when Java code reads the name.
			[Register ("getPortName", "()Ljava/lang/String;", "GetGetPortNameHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPortName.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the local reference once it has read
					// the Java string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPortSettings;
#pragma warning disable 0169
		static Delegate GetGetPortSettingsHandler ()
		{
			if (cb_getPortSettings == null)
				cb_getPortSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPortSettings);
			return cb_getPortSettings;
		}

		static IntPtr n_GetPortSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PortSettings);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getPortSettings' and count(parameter)=0]"
		public virtual unsafe string PortSettings {
			// Follows the same path as PortName, against getPortSettings.
			[Register ("getPortSettings", "()Ljava/lang/String;", "GetGetPortSettingsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPortSettings.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getElviVanVersion' and count(parameter)=0]"
		public static unsafe string ElviVanVersion {
			// The empty third Register argument means no handler exists, so this static getter
			// cannot be overridden from managed code. It passes no arguments to the zero-parameter
			// Java method.
			[Register ("getElviVanVersion", "()Ljava/lang/String;", "")]
			get {
				try {
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getElviVanVersion.()Ljava/lang/String;", null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='InterruptOpen' and count(parameter)=0]"
		[Register ("InterruptOpen", "()V", "")]
		public static unsafe void InterruptOpen ()
		{
			try {
				// Static call with no arguments and no result, made directly on the Java class.
				_members.StaticMethods.InvokeVoidMethod ("InterruptOpen.()V", null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java method registered as "a", which has no parameters and no
		/// result.
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_A);
			return cb_a;
		}

		/// <summary>
		/// Forwards Java calls of "a" to the managed A override on the peer found for native__this.
		/// </summary>
		static void n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler")]
		protected abstract void A ();

		static Delegate cb_beginCheckedBlock;
#pragma warning disable 0169
		static Delegate GetBeginCheckedBlockHandler ()
		{
			if (cb_beginCheckedBlock == null)
				cb_beginCheckedBlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginCheckedBlock);
			return cb_beginCheckedBlock;
		}

		static IntPtr n_BeginCheckedBlock (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned status object's handle goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.BeginCheckedBlock ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='beginCheckedBlock' and count(parameter)=0]"
		[Register ("beginCheckedBlock", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetBeginCheckedBlockHandler")]
		public abstract global::Com.Mivadex.Elvivan.StarPrinterStatus BeginCheckedBlock ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='compressRasterData' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[Register ("compressRasterData", "(II[BLjava/lang/String;)[B", "")]
		public static unsafe byte[] CompressRasterData (int p0, int p1, byte[] p2, string p3)
		{
			// The managed bytes are placed in a new Java byte array and the string becomes a Java
			// string. The four arguments must stay in the order (int, int, byte[], String) to
			// match the signature in the call.
			var p2_ = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("compressRasterData.(II[BLjava/lang/String;)[B", __args);
				// The Java result array is turned into a managed byte[], and TransferLocalRef
				// frees its local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Java may have changed the array, so its contents are copied back into the
				// caller's p2 before the local reference is freed. When p2 is null, nothing is
				// copied or freed.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				// Keeps the managed array reachable until the copy-back has finished.
				GC.KeepAlive (p2);
			}
		}

		static Delegate cb_endCheckedBlock;
#pragma warning disable 0169
		static Delegate GetEndCheckedBlockHandler ()
		{
			if (cb_endCheckedBlock == null)
				cb_endCheckedBlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EndCheckedBlock);
			return cb_endCheckedBlock;
		}

		static IntPtr n_EndCheckedBlock (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndCheckedBlock ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='endCheckedBlock' and count(parameter)=0]"
		[Register ("endCheckedBlock", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetEndCheckedBlockHandler")]
		public abstract global::Com.Mivadex.Elvivan.StarPrinterStatus EndCheckedBlock ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='generateBitImageCommand' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[Register ("generateBitImageCommand", "(II[BLjava/lang/String;)[B", "")]
		public static unsafe byte[] GenerateBitImageCommand (int p0, int p1, byte[] p2, string p3)
		{
			// Marshals exactly as CompressRasterData does, including the copy-back into p2, but
			// calls generateBitImageCommand.
			var p2_ = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateBitImageCommand.(II[BLjava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getPort' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("getPort", "(Ljava/lang/String;Ljava/lang/String;I)Lcom/mivadex/elvivan/ElviVanPort;", "")]
		public static unsafe global::Com.Mivadex.Elvivan.ElviVanPort GetPort (string p0, string p1, int p2)
		{
			// Both strings become Java local references, which the finally block frees whether or
			// not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPort.(Ljava/lang/String;Ljava/lang/String;I)Lcom/mivadex/elvivan/ElviVanPort;", __args);
				// Because ElviVanPort is abstract, a returned Java object with no managed subclass
				// is wrapped as ElviVanPortInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getPort' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='android.content.Context']]"
		[Register ("getPort", "(Ljava/lang/String;Ljava/lang/String;ILandroid/content/Context;)Lcom/mivadex/elvivan/ElviVanPort;", "")]
		public static unsafe global::Com.Mivadex.Elvivan.ElviVanPort GetPort (string p0, string p1, int p2, global::Android.Content.Context p3)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// A null Context is passed as a zero handle, which Java receives as null.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPort.(Ljava/lang/String;Ljava/lang/String;ILandroid/content/Context;)Lcom/mivadex/elvivan/ElviVanPort;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Context wrapper alive so its handle stays valid for the whole Java
				// call.
				GC.KeepAlive (p3);
			}
		}

		static Delegate cb_readPort_arrayBII;
#pragma warning disable 0169
		static Delegate GetReadPort_arrayBIIHandler ()
		{
			if (cb_readPort_arrayBII == null)
				cb_readPort_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_ReadPort_arrayBII);
			return cb_readPort_arrayBII;
		}

		/// <summary>
		/// Java calls this with a Java byte array and two ints, and they are handed unchanged to
		/// the managed ReadPort override.
		/// </summary>
		static int n_ReadPort_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is turned into a managed byte[]. DoNotTransfer leaves ownership of
			// the reference with Java.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadPort (p0, p1, p2);
			// Bytes the override wrote into p0 are copied back into the Java array, so the Java
			// caller sees them. The int result is passed back unchanged.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='readPort' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readPort", "([BII)I", "GetReadPort_arrayBIIHandler")]
		public abstract int ReadPort (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='releasePort' and count(parameter)=1 and parameter[1][@type='com.mivadex.elvivan.ElviVanPort']]"
		[Register ("releasePort", "(Lcom/mivadex/elvivan/ElviVanPort;)V", "")]
		public static unsafe void ReleasePort (global::Com.Mivadex.Elvivan.ElviVanPort p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null port is passed as a zero handle. KeepAlive holds the wrapper until the
				// Java call returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("releasePort.(Lcom/mivadex/elvivan/ElviVanPort;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_retreiveStatus;
#pragma warning disable 0169
		static Delegate GetRetreiveStatusHandler ()
		{
			if (cb_retreiveStatus == null)
				cb_retreiveStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RetreiveStatus);
			return cb_retreiveStatus;
		}

		static IntPtr n_RetreiveStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RetreiveStatus ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='retreiveStatus' and count(parameter)=0]"
		[Register ("retreiveStatus", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetRetreiveStatusHandler")]
		public abstract global::Com.Mivadex.Elvivan.StarPrinterStatus RetreiveStatus ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='searchPrinter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("searchPrinter", "(Ljava/lang/String;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Mivadex.Elvivan.PortInfo> SearchPrinter (string p0)
		{
			// The Java ArrayList is returned as an IList of PortInfo wrapping the Java list.
			// TransferLocalRef hands the local reference to that wrapper.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("searchPrinter.(Ljava/lang/String;)Ljava/util/ArrayList;", __args);
				return JavaList<global::Com.Mivadex.Elvivan.PortInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='searchPrinter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("searchPrinter", "(Ljava/lang/String;Landroid/content/Context;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Mivadex.Elvivan.PortInfo> SearchPrinter (string p0, global::Android.Content.Context p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// Same search as the one-argument overload, with a Context passed as a zero handle
				// when it is null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("searchPrinter.(Ljava/lang/String;Landroid/content/Context;)Ljava/util/ArrayList;", __args);
				return JavaList<global::Com.Mivadex.Elvivan.PortInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the end-checked-block timeout setter.
		/// </summary>
		static Delegate cb_setEndCheckedBlockTimeoutMillis_I;
#pragma warning disable 0169
		static Delegate GetSetEndCheckedBlockTimeoutMillis_IHandler ()
		{
			if (cb_setEndCheckedBlockTimeoutMillis_I == null)
				cb_setEndCheckedBlockTimeoutMillis_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEndCheckedBlockTimeoutMillis_I);
			return cb_setEndCheckedBlockTimeoutMillis_I;
		}

		/// <summary>
		/// The int from Java is passed straight to the managed override, with no range check here.
		/// </summary>
		static void n_SetEndCheckedBlockTimeoutMillis_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEndCheckedBlockTimeoutMillis (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='setEndCheckedBlockTimeoutMillis' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setEndCheckedBlockTimeoutMillis", "(I)V", "GetSetEndCheckedBlockTimeoutMillis_IHandler")]
		public abstract void SetEndCheckedBlockTimeoutMillis (int p0);

		/// <summary>
		/// Cached delegate for the hold-print timeout setter.
		/// </summary>
		static Delegate cb_setHoldPrintTimeoutMillis_I;
#pragma warning disable 0169
		static Delegate GetSetHoldPrintTimeoutMillis_IHandler ()
		{
			if (cb_setHoldPrintTimeoutMillis_I == null)
				cb_setHoldPrintTimeoutMillis_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHoldPrintTimeoutMillis_I);
			return cb_setHoldPrintTimeoutMillis_I;
		}

		/// <summary>
		/// The int from Java is passed straight to the managed override, with no range check here.
		/// </summary>
		static void n_SetHoldPrintTimeoutMillis_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHoldPrintTimeoutMillis (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='setHoldPrintTimeoutMillis' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHoldPrintTimeoutMillis", "(I)V", "GetSetHoldPrintTimeoutMillis_IHandler")]
		public abstract void SetHoldPrintTimeoutMillis (int p0);

		/// <summary>
		/// Cached delegate for the writePort callback, which takes (byte[], int, int).
		/// </summary>
		static Delegate cb_writePort_arrayBII;
#pragma warning disable 0169
		static Delegate GetWritePort_arrayBIIHandler ()
		{
			if (cb_writePort_arrayBII == null)
				cb_writePort_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_WritePort_arrayBII);
			return cb_writePort_arrayBII;
		}

		/// <summary>
		/// Converts the Java array to a managed byte[] for the override. Afterwards it copies the
		/// array back, so any change the override made to the buffer also reaches the Java array.
		/// </summary>
		static void n_WritePort_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Mivadex.Elvivan.ElviVanPort __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.ElviVanPort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WritePort (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='writePort' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("writePort", "([BII)V", "GetWritePort_arrayBIIHandler")]
		public abstract void WritePort (byte[] p0, int p1, int p2);
	}
}
