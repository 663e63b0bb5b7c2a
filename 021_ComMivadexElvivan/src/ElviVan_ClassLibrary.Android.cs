/*
 * Exposes a Java-side manager, a result-code class and a callback interface to C# by forwarding
 * each member through JNI. Callers get the single instance from SharedManager; its members pack
 * managed arguments into JNI values, invoke the Java method named by a "name.signature" id, and
 * turn the returned reference back into a managed string, dictionary, array or peer object.
 * Settings travel as nested dictionaries or as byte arrays through SerializedSettings and
 * DeserializeSetting. Java calls back into a managed implementation of
 * IStarProxiPRNTManagerCallback once one is assigned to Callback. The marshal delegates at the end
 * describe raw native call shapes by parameter and return letters.
 */
using System;

namespace Com.Mivadex.Elvivan
{
	[global::Android.Runtime.Register ("com/mivadex/elvivan/StarProxiPRNTManager", DoNotGenerateAcw=true)]
	public sealed class StarProxiPRNTManager : global::Java.Lang.Object {
		/// <summary>
		/// Returns the raw JNI class handle that _members resolved for the Java class this type is
		/// registered against.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime the shared member table, so every call on every instance resolves
			// its methods through the one static _members.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the runtime the Java class handle that the peer is bound to; it is read from
			// the same _members table as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the runtime the managed type recorded in _members, which is this class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the transfer value says whether this peer takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		internal StarProxiPRNTManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the Java getter and wraps the returned HashMap as a two-level dictionary with
		/// string keys; TransferLocalRef lets the wrapper take over and release the local reference
		/// JNI returned.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>> AllSettings {
			[global::Android.Runtime.Register ("getAllSettings", "()Ljava/util/HashMap;", "")]
			get {
				const string __id = "getAllSettings.()Ljava/util/HashMap;";
				try {
					// Passes null as the argument array because the Java signature takes no
					// parameters.
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>>.FromJniHandle (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// callback
		/// </java-name>
		public unsafe global::Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallback Callback {
			[global::Android.Runtime.Register ("getCallback", "()Lcom/mivadex/elvivan/StarProxiPRNTManagerCallback;", "")]
			get {
				// The id joins the Java method name and its JNI signature; _members uses it to
				// find the method on the Java class.
				const string __id = "getCallback.()Lcom/mivadex/elvivan/StarProxiPRNTManagerCallback;";
				try {
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Returns the managed peer for the Java callback object, taking over the
					// returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallback> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCallback", "(Lcom/mivadex/elvivan/StarProxiPRNTManagerCallback;)V", "")]
			set {
				const string __id = "setCallback.(Lcom/mivadex/elvivan/StarProxiPRNTManagerCallback;)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null value is sent to Java as a zero handle; otherwise the argument is the
					// Java handle of the managed callback object.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its handle stays
					// valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe string ClosestCashDrawer {
			[global::Android.Runtime.Register ("getClosestCashDrawer", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getClosestCashDrawer.()Ljava/lang/String;";
				try {
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Converts the returned java.lang.String into a managed string and releases
					// the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string ClosestPrinter {
			[global::Android.Runtime.Register ("getClosestPrinter", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getClosestPrinter.()Ljava/lang/String;";
				try {
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static, so it goes through _members.StaticMethods and needs no instance; the returned
		/// Java object is wrapped as a StarProxiPRNTManager peer.
		/// </summary>
		public static unsafe global::Com.Mivadex.Elvivan.StarProxiPRNTManager SharedManager {
			[global::Android.Runtime.Register ("getSharedManager", "()Lcom/mivadex/elvivan/StarProxiPRNTManager;", "")]
			get {
				const string __id = "getSharedManager.()Lcom/mivadex/elvivan/StarProxiPRNTManager;";
				try {
					Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarProxiPRNTManager> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("addSettingForDKAirCashPortName", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "")]
		public unsafe void AddSettingForDKAirCashPortName (string p0, string p1, string p2, int p3, string p4)
		{
			const string __id = "addSettingForDKAirCashPortName.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V";

			// Only the string parameters need Java strings; p3 is an int and is passed by value,
			// so it has no local reference to free.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				// Slots must follow the JNI signature order (String, String, String, int, String):
				// the int goes in slot 3 between the third and fourth strings.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the four local string references are
				// always freed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		[global::Android.Runtime.Register ("addSettingForPrinterPortName", "(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;ILjava/lang/String;)V", "")]
		public unsafe void AddSettingForPrinterPortName (string p0, string p1, bool p2, string p3, int p4, string p5)
		{
			const string __id = "addSettingForPrinterPortName.(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;ILjava/lang/String;)V";

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			try {
				// Six slots in the order of the signature (String, String, boolean, String, int,
				// String): the bool sits at index 2 and the int at index 4, and only the four
				// string slots hold references to delete afterwards.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		[global::Android.Runtime.Register ("calibrateActionArea", "(Ljava/lang/String;)I", "")]
		public unsafe int CalibrateActionArea (string p0)
		{
			const string __id = "calibrateActionArea.(Ljava/lang/String;)I";

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Returns the Java int unchanged; this method does not read it or map it to a
				// managed value.
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("deserializeSetting", "([B)Z", "")]
		public unsafe bool DeserializeSetting (byte[] p0)
		{
			const string __id = "deserializeSetting.([B)Z";

			// Creates a Java byte array from p0 for the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// After the call the Java array is copied back into p0, so any change the Java
				// side made to it shows up in the managed array. A null p0 skips both the copy and
				// the delete.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("getRSSI", "(Ljava/lang/String;)I", "")]
		public unsafe int GetRSSI (string p0)
		{
			const string __id = "getRSSI.(Ljava/lang/String;)I";

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The int result is passed through unchanged.
				int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("getSettings", "(Ljava/lang/String;)Ljava/util/HashMap;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> GetSettings (string p0)
		{
			const string __id = "getSettings.(Ljava/lang/String;)Ljava/util/HashMap;";

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned HashMap as a string-keyed dictionary of Java objects and
				// takes over its local reference; the argument string is freed in finally either
				// way.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("removeSettingsWithPortName", "(Ljava/lang/String;)V", "")]
		public unsafe void RemoveSettingsWithPortName (string p0)
		{
			const string __id = "removeSettingsWithPortName.(Ljava/lang/String;)V";

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// A void Java call; only the local reference to p0 needs cleaning up.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("serializedSettings", "()[B", "")]
		public unsafe byte[] SerializedSettings ()
		{
			const string __id = "serializedSettings.()[B";
			try {
				Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the returned Java byte[] into a managed byte array and releases the
				// local reference.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Two Java overloads exist; this one is picked by the "()Z" signature and takes no
		/// arguments.
		/// </summary>
		[global::Android.Runtime.Register ("startScan", "()Z", "")]
		public unsafe bool StartScan ()
		{
			const string __id = "startScan.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The int overload, picked by the "(I)Z" signature. p0 is passed by value, so no reference
		/// needs cleaning up.
		/// </summary>
		[global::Android.Runtime.Register ("startScan", "(I)Z", "")]
		public unsafe bool StartScan (int p0)
		{
			const string __id = "startScan.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("stopScan", "()V", "")]
		public unsafe void StopScan ()
		{
			const string __id = "stopScan.()V";
			try {
				// Passes null for the arguments, as the Java method takes none.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// One static table shared by all instances; it caches the class and method lookups for the
		/// Java class named here, and every property and method above uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/elvivan/StarProxiPRNTManager", typeof (global::Com.Mivadex.Elvivan.StarProxiPRNTManager));

		/// <summary>
		/// Each Register attribute links the constant to the Java static field of that name. Being
		/// C# const, the value is built into callers at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("KEY_STAR_DEVICETYPE")]
		public const string KeyStarDevicetype = "Device Type";

		[global::Android.Runtime.Register ("KEY_STAR_MACADDRESS")]
		public const string KeyStarMacaddress = "MAC Address";

		[global::Android.Runtime.Register ("KEY_STAR_NICKNAME")]
		public const string KeyStarNickname = "Nick Name";

		[global::Android.Runtime.Register ("KEY_STAR_PORTSETTIGS")]
		public const string KeyStarPortsettigs = "Port Settings";

		[global::Android.Runtime.Register ("KEY_STAR_THRESHOLDRSSI")]
		public const string KeyStarThresholdrssi = "Threshold RSSI";

		[global::Android.Runtime.Register ("KEY_STAR_WITHDRAWER")]
		public const string KeyStarWithdrawer = "With Drawer";
	}

	/// <summary>
	/// Result codes as int constants: Success is 0 and each failure code is negative. Failure is
	/// -1, FailureInProcess is -2, FailurePaperPresent is -3 and FailureInUse is -100.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/elvivan/StarResultCode", DoNotGenerateAcw=true)]
	public class StarResultCode : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("FAILURE")]
		public const int Failure = -1;

		[global::Android.Runtime.Register ("FAILURE_IN_PROCESS")]
		public const int FailureInProcess = -2;

		[global::Android.Runtime.Register ("FAILURE_IN_USE")]
		public const int FailureInUse = -100;

		[global::Android.Runtime.Register ("FAILURE_PAPER_PRESENT")]
		public const int FailurePaperPresent = -3;

		[global::Android.Runtime.Register ("SUCCESS")]
		public const int Success = 0;

		/// <summary>
		/// Same JNI class lookup as in StarProxiPRNTManager, through this class's own _members
		/// table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Protected, so a subclass can wrap a Java object that already exists.
		/// </summary>
		protected StarResultCode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static member table for this Java class; the constructor below uses it to create the
		/// Java object.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/elvivan/StarResultCode", typeof (global::Com.Mivadex.Elvivan.StarResultCode));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StarResultCode () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means the base constructor has bound this peer to a
			// Java object, so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type, so a managed subclass is created against its own Java
				// class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new handle before FinishCreateInstance, so the peer is registered
				// while the Java construction finishes.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}

	/// <summary>
	/// Java holds objects that implement this interface and calls the four methods below on them;
	/// the attribute names the managed invoker type used for Java-side callback objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/elvivan/StarProxiPRNTManagerCallback", "", "Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallbackInvoker")]
	public interface IStarProxiPRNTManagerCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onClosestCashDrawerFound", "(Ljava/lang/String;)V", "GetOnClosestCashDrawerFound_Ljava_lang_String_Handler:Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallbackInvoker, ElviVan_ClassLibrary.Android")]
		void OnClosestCashDrawerFound (string p0);

		[global::Android.Runtime.Register ("onClosestPrinterFound", "(Ljava/lang/String;)V", "GetOnClosestPrinterFound_Ljava_lang_String_Handler:Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallbackInvoker, ElviVan_ClassLibrary.Android")]
		void OnClosestPrinterFound (string p0);

		/// <summary>
		/// Takes a port string, a device-type value, a second string and an int, in the order of
		/// the Java signature.
		/// </summary>
		[global::Android.Runtime.Register ("onPortDiscovered", "(Ljava/lang/String;Lcom/mivadex/elvivan/StarProxiPRNTManagerCallback$StarDeviceType;Ljava/lang/String;I)V", "GetOnPortDiscovered_Ljava_lang_String_Lcom_mivadex_elvivan_StarProxiPRNTManagerCallback_StarDeviceType_Ljava_lang_String_IHandler:Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallbackInvoker, ElviVan_ClassLibrary.Android")]
		void OnPortDiscovered (string p0, global::Com.Mivadex.Elvivan.StarProxiPRNTManagerCallbackStarDeviceType p1, string p2, int p3);

		[global::Android.Runtime.Register ("onStateUpdated", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnStateUpdated_Ljava_lang_String_Ljava_lang_String_Handler:Com.Mivadex.Elvivan.IStarProxiPRNTManagerCallbackInvoker, ElviVan_ClassLibrary.Android")]
		void OnStateUpdated (string p0, string p1);

	}
}

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate int _JniMarshal_PPLII_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
