/*
 * Exposes a Java card-reader controller class to C# through JNI, with one managed member for each
 * Java method or property used here. Calls from C# into Java go through the public members. Each
 * builds a JNI id string of name plus signature, packs its arguments, and invokes through the
 * shared `_members` table; instance calls are virtual, static calls are not. Calls from Java into
 * managed code take the reverse path. A Java-side override calls an `n_` method, reached through a
 * delegate that a `Get…Handler` method creates lazily and caches in a static `cb_` field. The `n_`
 * method resolves the managed peer and calls the virtual member.
 */
#pragma warning disable 1591

using System;
using System.Text;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Com.Lorbetix.Bbdevice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']"
	[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController", DoNotGenerateAcw=true)]
	public partial class BBDeviceController : global::Java.Lang.Object {
		/// <summary>
		/// Each `cb_` field caches one marshalling delegate for Java-to-managed callbacks and
		/// starts as null. The suffix after the method name encodes the Java parameter list, so
		/// overloads such as `powerOffIcc` and `powerOffIcc(Hashtable)` get separate fields. Every
		/// `Get…Handler` below fills its field on first use and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate? cb_getBarcode;
		static Delegate? cb_getConnectedBTDevice;
		static Delegate? cb_getDetectAudioDevicePlugged;
		static Delegate? cb_setDetectAudioDevicePlugged_Z;
		static Delegate? cb_isAudioDevicePlugged;
		static Delegate? cb_isSessionInitialized;
		static Delegate? cb_bypassPinEntry;
		static Delegate? cb_cancelAudioAutoConfig;
		static Delegate? cb_cancelCheckCard;
		static Delegate? cb_cancelDisplayPrompt;
		static Delegate? cb_cancelGetPhoneNumber;
		static Delegate? cb_cancelPinEntry;
		static Delegate? cb_cancelSelectAccountType;
		static Delegate? cb_cancelSelectApplication;
		static Delegate? cb_cancelSetAmount;
		static Delegate? cb_checkCard_Ljava_util_Hashtable_;
		static Delegate? cb_connectBT_Landroid_bluetooth_BluetoothDevice_;
		static Delegate? cb_controlLED_Ljava_util_Hashtable_;
		static Delegate? cb_disableAccountSelection;
		static Delegate? cb_disableInputAmount;
		static Delegate? cb_disconnectBT;
		static Delegate? cb_displayPrompt_Ljava_util_Hashtable_;
		static Delegate? cb_enableAccountSelection_Ljava_util_Hashtable_;
		static Delegate? cb_enableInputAmount_Ljava_util_Hashtable_;
		static Delegate? cb_encryptDataWithSettings_Ljava_util_Hashtable_;
		static Delegate? cb_encryptPin_Ljava_util_Hashtable_;
		static Delegate? cb_enterStandbyMode;
		static Delegate? cb_findCAPKLocation_Ljava_util_Hashtable_;
		static Delegate? cb_getCAPKDetail_Ljava_lang_String_;
		static Delegate? cb_getCAPKList;
		static Delegate? cb_getConnectionMode;
		static Delegate? cb_getDeviceInfo;
		static Delegate? cb_getDeviceInfo_Ljava_util_ArrayList_;
		static Delegate? cb_getEmvCardData;
		static Delegate? cb_getEmvCardNumber;
		static Delegate? cb_getEmvReport_Ljava_lang_String_;
		static Delegate? cb_getEmvReportList;
		static Delegate? cb_getUsbDeviceNames;
		static Delegate? cb_initSession_Ljava_lang_String_;
		static Delegate? cb_injectSessionKey_Ljava_util_Hashtable_;
		static Delegate? cb_internalFunction1_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothSocket_;
		static Delegate? cb_internalFunction2_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Ljava_io_PipedInputStream_Ljava_lang_Object_;
		static Delegate? cb_internalFunction3_Ljava_lang_String_;
		static Delegate? cb_internalFunction4;
		static Delegate? cb_internalFunction5;
		static Delegate? cb_internalFunction6_Ljava_lang_String_;
		static Delegate? cb_internalFunction7;
		static Delegate? cb_isDeviceHere;
		static Delegate? cb_nfcDataExchange_Ljava_util_Hashtable_;
		static Delegate? cb_powerDown;
		static Delegate? cb_powerOffIcc;
		static Delegate? cb_powerOffIcc_Ljava_util_Hashtable_;
		static Delegate? cb_powerOnIcc_Ljava_util_Hashtable_;
		static Delegate? cb_readAID_Ljava_lang_String_;
		static Delegate? cb_readDisplaySettings_Ljava_util_Hashtable_;
		static Delegate? cb_readDisplayString_Ljava_lang_String_;
		static Delegate? cb_readGprsSettings;
		static Delegate? cb_readTerminalSetting_Ljava_lang_String_;
		static Delegate? cb_readWiFiSettings;
		static Delegate? cb_releaseBBDeviceController;
		static Delegate? cb_removeCAPK_Ljava_util_Hashtable_;
		static Delegate? cb_resetAudioConfig;
		static Delegate? cb_resetDevice;
		static Delegate? cb_resetSession;
		static Delegate? cb_selectAccountType_I;
		static Delegate? cb_selectApplication_I;
		static Delegate? cb_sendApdu_Ljava_util_Hashtable_;
		static Delegate? cb_sendFinalConfirmResult_Z;
		static Delegate? cb_sendFinalConfirmResult_ZLjava_lang_String_;
		static Delegate? cb_sendOnlineProcessResult_Ljava_lang_String_;
		static Delegate? cb_sendPinEntryResult_Ljava_lang_String_;
		static Delegate? cb_sendPrintData_arrayB;
		static Delegate? cb_sendTerminalTime_Ljava_lang_String_;
		static Delegate? cb_sendVirtuCryptPEDIResponse_Ljava_util_Hashtable_;
		static Delegate? cb_sendVirtuCryptPEDKResponse_Ljava_util_Hashtable_;
		static Delegate? cb_setAmount_Ljava_util_Hashtable_;
		static Delegate? cb_setAmountConfirmResult_Z;
		static Delegate? cb_setAudioAutoConfig_Ljava_lang_String_;
		static Delegate? cb_setPinPadButtons_Ljava_util_Hashtable_;
		static Delegate? cb_setPinPadButtons_Ljava_util_Hashtable_Ljava_util_Hashtable_;
		static Delegate? cb_setPinPadOrientation_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntryOrientation_;
		static Delegate? cb_setSPoCListener_Lcom_lorbetix_bbdevice_BBDeviceController_BBDeviceControllerSPoCListener_;
		static Delegate? cb_setupSPoCSecureSession_Ljava_util_Hashtable_;
		static Delegate? cb_startAudio;
		static Delegate? cb_startAudioAutoConfig;
		static Delegate? cb_startBTScan_arrayLjava_lang_String_I;
		static Delegate? cb_startBarcodeReader;
		static Delegate? cb_startEmv_Ljava_util_Hashtable_;
		static Delegate? cb_startGetPhoneNumber;
		static Delegate? cb_startHardwareFunctionalTest_I;
		static Delegate? cb_startNfcDetection_Ljava_util_Hashtable_;
		static Delegate? cb_startPinEntry_Ljava_util_Hashtable_;
		static Delegate? cb_startPrint_II;
		static Delegate? cb_startSerial;
		static Delegate? cb_startSwipe;
		static Delegate? cb_startUsb;
		static Delegate? cb_startUsbWithDeviceName_Ljava_lang_String_;
		static Delegate? cb_stopAudio;
		static Delegate? cb_stopBTScan;
		static Delegate? cb_stopBarcodeReader;
		static Delegate? cb_stopHardwareFunctionalTest;
		static Delegate? cb_stopNfcDetection_Ljava_util_Hashtable_;
		static Delegate? cb_stopSerial;
		static Delegate? cb_stopUsb;
		static Delegate? cb_updateAID_Ljava_util_Hashtable_;
		static Delegate? cb_updateCAPK_Lcom_lorbetix_bbdevice_CAPK_;
		static Delegate? cb_updateDisplaySettings_Ljava_util_Hashtable_;
		static Delegate? cb_updateDisplayString_Ljava_util_Hashtable_;
		static Delegate? cb_updateGprsSettings_Ljava_util_Hashtable_;
		static Delegate? cb_updateTerminalSetting_Ljava_lang_String_;
		static Delegate? cb_updateTerminalSettings_Ljava_lang_String_;
		static Delegate? cb_updateWiFiSettings_Ljava_util_Hashtable_;
		static Delegate? cb_virtuCryptPEDIRequest;
		static Delegate? cb_virtuCryptPEDKRequest;

		/// <summary>
		/// Holds the listener implementor through a `System.WeakReference`, so this field alone
		/// does not keep that object from being collected.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetSPoCListener;

		/// <summary>
		/// Returns the JNI class handle that `_members` resolved for
		/// `com/lorbetix/bbdevice/BBDeviceController`. The same handle is returned by
		/// `ThresholdClass`.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the member table that resolves every `__id` string used by the
		/// invocations in this class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding is tied to, which the Java.Lang.Object base compares
		/// against when deciding how to dispatch.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with the Java class. For a managed subclass it differs
		/// from the runtime type, which marks the instance as a derived peer.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; `transfer` tells the base class whether the
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected BBDeviceController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='ApiVersion']"
		public static unsafe string ApiVersion {
			// The empty third argument means no callback connector is registered, since a static
			// getter cannot be overridden from Java.
			[Register ("getApiVersion", "()Ljava/lang/String;", "")]
			get {
				// The id is "name.signature"; `()Ljava/lang/String;` means no parameters and a
				// `String` result.
				const string __id = "getApiVersion.()Ljava/lang/String;";
				// A null argument pointer is used because the method takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java string to a .NET string, and `TransferLocalRef`
				// releases the local reference the call produced.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector named in the `Register` attribute on `Barcode`'s getter. The first call builds
		/// the delegate around `n_GetBarcode`; later calls return the cached `cb_getBarcode`.
		/// </summary>
		static Delegate GetGetBarcodeHandler ()
		{
			// `_JniMarshal_PP_Z` matches `n_GetBarcode`: two pointers (`JNIEnv` and `this`) in, a
			// boolean (`Z`) out.
			if (cb_getBarcode == null)
				cb_getBarcode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetBarcode);
			return cb_getBarcode;
		}

		/// <summary>
		/// Runs when Java calls `getBarcode` on an object whose managed class overrides `Barcode`.
		/// </summary>
		static bool n_GetBarcode (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the raw Java `this` to its managed wrapper; `DoNotTransfer` leaves the incoming
			// reference owned by the Java caller.
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a managed override's value is what Java
			// receives.
			return __this.Barcode;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='barcode']"
		public virtual unsafe bool Barcode {
			// The connector string ties this getter to `GetGetBarcodeHandler`, which Java uses to
			// reach a managed override.
			[Register ("getBarcode", "()Z", "GetGetBarcodeHandler")]
			get {
				const string __id = "getBarcode.()Z";
				// Virtual invocation lets a Java subclass's `getBarcode` run instead of the base
				// one.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetGetConnectedBTDeviceHandler ()
		{
			if (cb_getConnectedBTDevice == null)
				cb_getConnectedBTDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConnectedBTDevice);
			return cb_getConnectedBTDevice;
		}

		/// <summary>
		/// Returns an object reference to Java, so the delegate type ends in `_L` instead of `_Z`.
		/// </summary>
		static IntPtr n_GetConnectedBTDevice (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a fresh local reference to the device wrapper's Java object, which Java
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.ConnectedBTDevice);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='connectedBTDevice']"
		public virtual unsafe global::Android.Bluetooth.BluetoothDevice? ConnectedBTDevice {
			[Register ("getConnectedBTDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetConnectedBTDeviceHandler")]
			get {
				const string __id = "getConnectedBTDevice.()Landroid/bluetooth/BluetoothDevice;";
				// The call returns a JNI object reference wrapped in a value whose `Handle` is
				// read next.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java object as a `BluetoothDevice`, taking ownership of the local
				// reference. The property type is nullable because the Java side may report no
				// connected device.
				return global::Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='debugLogEnabled']"
		public static unsafe bool DebugLogEnabled {
			// `isDebugLogEnabled` and `setDebugLogEnabled` are static in Java, so this pair
			// applies process-wide instead of per controller.
			[Register ("isDebugLogEnabled", "()Z", "")]
			get {
				const string __id = "isDebugLogEnabled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			// Setter signature `(Z)V` is one boolean parameter with a void result.
			[Register ("setDebugLogEnabled", "(Z)V", "")]
			set {
				const string __id = "setDebugLogEnabled.(Z)V";
				// One stack slot is enough for the single argument; `stackalloc` frees it
				// automatically when the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the C# `bool` as a JNI boolean argument.
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		/// <summary>
		/// Caches the getter connector for `DetectAudioDevicePlugged`; the setter has its own cache
		/// field and handler below.
		/// </summary>
		static Delegate GetGetDetectAudioDevicePluggedHandler ()
		{
			if (cb_getDetectAudioDevicePlugged == null)
				cb_getDetectAudioDevicePlugged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDetectAudioDevicePlugged);
			return cb_getDetectAudioDevicePlugged;
		}

		static bool n_GetDetectAudioDevicePlugged (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DetectAudioDevicePlugged;
		}

		/// <summary>
		/// `_JniMarshal_PPZ_V` matches `n_SetDetectAudioDevicePlugged_Z`: `JNIEnv` and `this` plus
		/// one boolean in, void out.
		/// </summary>
		static Delegate GetSetDetectAudioDevicePlugged_ZHandler ()
		{
			if (cb_setDetectAudioDevicePlugged_Z == null)
				cb_setDetectAudioDevicePlugged_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDetectAudioDevicePlugged_Z);
			return cb_setDetectAudioDevicePlugged_Z;
		}

		/// <summary>
		/// The Java argument arrives as a plain `bool`, so no wrapper lookup is needed for it.
		/// </summary>
		static void n_SetDetectAudioDevicePlugged_Z (IntPtr jnienv, IntPtr native__this, bool detectDeviceChange)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property so a managed override of the setter receives
			// the value.
			__this.DetectAudioDevicePlugged = detectDeviceChange;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='detectAudioDevicePlugged']"
		public virtual unsafe bool DetectAudioDevicePlugged {
			// Getter and setter carry separate `Register` attributes because Java sees them as two
			// methods with distinct signatures.
			[Register ("getDetectAudioDevicePlugged", "()Z", "GetGetDetectAudioDevicePluggedHandler")]
			get {
				const string __id = "getDetectAudioDevicePlugged.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setDetectAudioDevicePlugged", "(Z)V", "GetSetDetectAudioDevicePlugged_ZHandler")]
			set {
				const string __id = "setDetectAudioDevicePlugged.(Z)V";
				// Same single-slot packing as the static setter, but invoked virtually on this
				// instance.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Connector for `IsAudioDevicePlugged`, which has no setter, so only one cache field
		/// exists for it.
		/// </summary>
		static Delegate GetIsAudioDevicePluggedHandler ()
		{
			if (cb_isAudioDevicePlugged == null)
				cb_isAudioDevicePlugged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAudioDevicePlugged);
			return cb_isAudioDevicePlugged;
		}

		static bool n_IsAudioDevicePlugged (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAudioDevicePlugged;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='audioDevicePlugged']"
		public virtual unsafe bool IsAudioDevicePlugged {
			// The Java name starts with `is`, unlike `getDetectAudioDevicePlugged`, so the id
			// string must use `isAudioDevicePlugged` exactly.
			[Register ("isAudioDevicePlugged", "()Z", "GetIsAudioDevicePluggedHandler")]
			get {
				const string __id = "isAudioDevicePlugged.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for `IsSessionInitialized`; same lazy cache pattern as the other boolean
		/// getters.
		/// </summary>
		static Delegate GetIsSessionInitializedHandler ()
		{
			if (cb_isSessionInitialized == null)
				cb_isSessionInitialized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSessionInitialized);
			return cb_isSessionInitialized;
		}

		static bool n_IsSessionInitialized (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSessionInitialized;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/field[@name='sessionInitialized']"
		public virtual unsafe bool IsSessionInitialized {
			// Only a getter is bound for this flag.
			[Register ("isSessionInitialized", "()Z", "GetIsSessionInitializedHandler")]
			get {
				const string __id = "isSessionInitialized.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Void, parameterless methods share the `_JniMarshal_PP_V` delegate shape: two pointers
		/// in, nothing out.
		/// </summary>
		static Delegate GetBypassPinEntryHandler ()
		{
			if (cb_bypassPinEntry == null)
				cb_bypassPinEntry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BypassPinEntry);
			return cb_bypassPinEntry;
		}

		/// <summary>
		/// Java-to-managed entry for `bypassPinEntry`; it only forwards to the virtual method.
		/// </summary>
		static void n_BypassPinEntry (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BypassPinEntry ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='bypassPinEntry' and count(parameter)=0]"
		[Register ("bypassPinEntry", "()V", "GetBypassPinEntryHandler")]
		public virtual unsafe void BypassPinEntry () {
			// `()V` means no parameters and a void result, so no argument block is built.
			const string __id = "bypassPinEntry.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The `cancel…` connectors below all follow the same shape, each caching its own delegate
		/// in its own field.
		/// </summary>
		static Delegate GetCancelAudioAutoConfigHandler ()
		{
			if (cb_cancelAudioAutoConfig == null)
				cb_cancelAudioAutoConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAudioAutoConfig);
			return cb_cancelAudioAutoConfig;
		}

		/// <summary>
		/// Java-to-managed entry for `cancelAudioAutoConfig`; forwards to the virtual method.
		/// </summary>
		static void n_CancelAudioAutoConfig (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelAudioAutoConfig ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelAudioAutoConfig' and count(parameter)=0]"
		[Register ("cancelAudioAutoConfig", "()V", "GetCancelAudioAutoConfigHandler")]
		public virtual unsafe void CancelAudioAutoConfig () {
			const string __id = "cancelAudioAutoConfig.()V";
			// A null argument pointer is passed because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelCheckCard`; first call creates and caches the delegate.
		/// </summary>
		static Delegate GetCancelCheckCardHandler ()
		{
			if (cb_cancelCheckCard == null)
				cb_cancelCheckCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelCheckCard);
			return cb_cancelCheckCard;
		}

		/// <summary>
		/// Java-to-managed entry for `cancelCheckCard`; it resolves the peer without taking
		/// ownership, then forwards.
		/// </summary>
		static void n_CancelCheckCard (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelCheckCard ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelCheckCard' and count(parameter)=0]"
		[Register ("cancelCheckCard", "()V", "GetCancelCheckCardHandler")]
		public virtual unsafe void CancelCheckCard () {
			const string __id = "cancelCheckCard.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelDisplayPrompt`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelDisplayPromptHandler ()
		{
			if (cb_cancelDisplayPrompt == null)
				cb_cancelDisplayPrompt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelDisplayPrompt);
			return cb_cancelDisplayPrompt;
		}

		static void n_CancelDisplayPrompt (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelDisplayPrompt ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelDisplayPrompt' and count(parameter)=0]"
		[Register ("cancelDisplayPrompt", "()V", "GetCancelDisplayPromptHandler")]
		public virtual unsafe void CancelDisplayPrompt () {
			const string __id = "cancelDisplayPrompt.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelGetPhoneNumber`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelGetPhoneNumberHandler ()
		{
			if (cb_cancelGetPhoneNumber == null)
				cb_cancelGetPhoneNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelGetPhoneNumber);
			return cb_cancelGetPhoneNumber;
		}

		static void n_CancelGetPhoneNumber (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelGetPhoneNumber ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelGetPhoneNumber' and count(parameter)=0]"
		[Register ("cancelGetPhoneNumber", "()V", "GetCancelGetPhoneNumberHandler")]
		public virtual unsafe void CancelGetPhoneNumber () {
			const string __id = "cancelGetPhoneNumber.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelPinEntry`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelPinEntryHandler ()
		{
			if (cb_cancelPinEntry == null)
				cb_cancelPinEntry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelPinEntry);
			return cb_cancelPinEntry;
		}

		static void n_CancelPinEntry (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelPinEntry ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelPinEntry' and count(parameter)=0]"
		[Register ("cancelPinEntry", "()V", "GetCancelPinEntryHandler")]
		public virtual unsafe void CancelPinEntry () {
			const string __id = "cancelPinEntry.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelSelectAccountType`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelSelectAccountTypeHandler ()
		{
			if (cb_cancelSelectAccountType == null)
				cb_cancelSelectAccountType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelSelectAccountType);
			return cb_cancelSelectAccountType;
		}

		static void n_CancelSelectAccountType (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelSelectAccountType ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelSelectAccountType' and count(parameter)=0]"
		[Register ("cancelSelectAccountType", "()V", "GetCancelSelectAccountTypeHandler")]
		public virtual unsafe void CancelSelectAccountType () {
			const string __id = "cancelSelectAccountType.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelSelectApplication`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelSelectApplicationHandler ()
		{
			if (cb_cancelSelectApplication == null)
				cb_cancelSelectApplication = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelSelectApplication);
			return cb_cancelSelectApplication;
		}

		static void n_CancelSelectApplication (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelSelectApplication ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelSelectApplication' and count(parameter)=0]"
		[Register ("cancelSelectApplication", "()V", "GetCancelSelectApplicationHandler")]
		public virtual unsafe void CancelSelectApplication () {
			const string __id = "cancelSelectApplication.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for `CancelSetAmount`, same lazy cache pattern.
		/// </summary>
		static Delegate GetCancelSetAmountHandler ()
		{
			if (cb_cancelSetAmount == null)
				cb_cancelSetAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelSetAmount);
			return cb_cancelSetAmount;
		}

		static void n_CancelSetAmount (IntPtr jnienv, IntPtr native__this)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelSetAmount ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='cancelSetAmount' and count(parameter)=0]"
		[Register ("cancelSetAmount", "()V", "GetCancelSetAmountHandler")]
		public virtual unsafe void CancelSetAmount () {
			const string __id = "cancelSetAmount.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// `_JniMarshal_PPL_V` adds one object reference parameter to the two base pointers and
		/// returns void.
		/// </summary>
		static Delegate GetCheckCard_Ljava_util_Hashtable_Handler ()
		{
			if (cb_checkCard_Ljava_util_Hashtable_ == null)
				cb_checkCard_Ljava_util_Hashtable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CheckCard_Ljava_util_Hashtable_);
			return cb_checkCard_Ljava_util_Hashtable_;
		}

		/// <summary>
		/// `native_data` is a raw JNI reference to the Java `Hashtable` that Java passed in.
		/// </summary>
		static void n_CheckCard_Ljava_util_Hashtable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the argument without taking ownership; the result is typed nullable because a
			// Java null may arrive.
			global::Java.Util.Hashtable? data = global::Java.Lang.Object.GetObject<Java.Util.Hashtable> (native_data, JniHandleOwnership.DoNotTransfer);
			// The `!` only silences the nullable warning; whatever `GetObject` produced, null
			// included, is passed to the override as is.
			__this.CheckCard (data!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='checkCard' and count(parameter)=1 and parameter[1][@type='java.util.Hashtable']]"
		[Register ("checkCard", "(Ljava/util/Hashtable;)V", "GetCheckCard_Ljava_util_Hashtable_Handler")]
		public virtual unsafe void CheckCard (global::Java.Util.Hashtable data) {
			// The signature names `java.util.Hashtable`, so callers must pass that concrete type
			// rather than another map.
			const string __id = "checkCard.(Ljava/util/Hashtable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null C# argument becomes a zero handle, which Java receives as null; otherwise
				// the wrapper's existing handle is passed without copying the table.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Virtual dispatch here means a Java subclass override of `checkCard` runs if
				// present.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps `data` reachable until the Java call has returned, so its handle cannot be
				// released while Java is still reading it.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Connector for `ConnectBT`; same object-parameter delegate shape as `CheckCard`.
		/// </summary>
		static Delegate GetConnectBT_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_connectBT_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_connectBT_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConnectBT_Landroid_bluetooth_BluetoothDevice_);
			return cb_connectBT_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java-to-managed entry for `connectBT`; `native_bluetoothDevice` is the raw reference to
		/// the device Java passed.
		/// </summary>
		static void n_ConnectBT_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothDevice)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the device reference without taking ownership; a Java null stays null.
			global::Android.Bluetooth.BluetoothDevice? bluetoothDevice = global::Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothDevice> (native_bluetoothDevice, JniHandleOwnership.DoNotTransfer);
			__this.ConnectBT (bluetoothDevice!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='connectBT' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("connectBT", "(Landroid/bluetooth/BluetoothDevice;)V", "GetConnectBT_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void ConnectBT (global::Android.Bluetooth.BluetoothDevice bluetoothDevice) {
			// Signature `(Landroid/bluetooth/BluetoothDevice;)V` must match the Java method
			// exactly, or the lookup by id fails.
			const string __id = "connectBT.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the device's existing handle, or zero for null.
				__args [0] = new JniArgumentValue ((bluetoothDevice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bluetoothDevice).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the device wrapper alive across the JNI call for the same reason as in
				// `CheckCard`.
				global::System.GC.KeepAlive (bluetoothDevice);
			}
		}

		/// <summary>
		/// Connector for `ControlLED`, which takes a `Hashtable` just as `CheckCard` does.
		/// </summary>
		static Delegate GetControlLED_Ljava_util_Hashtable_Handler ()
		{
			if (cb_controlLED_Ljava_util_Hashtable_ == null)
				cb_controlLED_Ljava_util_Hashtable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ControlLED_Ljava_util_Hashtable_);
			return cb_controlLED_Ljava_util_Hashtable_;
		}

		/// <summary>
		/// Java-to-managed entry for `controlLED`; same unwrap-and-forward steps as
		/// `n_CheckCard_Ljava_util_Hashtable_`.
		/// </summary>
		static void n_ControlLED_Ljava_util_Hashtable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			BBDeviceController __this = global::Java.Lang.Object.GetObject<Com.Lorbetix.Bbdevice.BBDeviceController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Hashtable? data = global::Java.Lang.Object.GetObject<Java.Util.Hashtable> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.ControlLED (data!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='controlLED' and count(parameter)=1 and parameter[1][@type='java.util.Hashtable']]"
		[Register ("controlLED", "(Ljava/util/Hashtable;)V", "GetControlLED_Ljava_util_Hashtable_Handler")]
		public virtual unsafe void ControlLED (global::Java.Util.Hashtable data) {
			// One `Hashtable` argument in, void out.
			const string __id = "controlLED.(Ljava/util/Hashtable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, else the table's own handle.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds `data` alive until `controlLED` has returned on the Java side.
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/method[@name='decodeTlv' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decodeTlv", "(Ljava/lang/String;)Ljava/util/Hashtable;", "")]
		public static unsafe global::Java.Util.Hashtable? DecodeTlv (string? tlv)
		{
			// Static with an empty connector, so Java never calls back into managed code for it.
			// It takes a `String` and returns a `Hashtable`.
			const string __id = "decodeTlv.(Ljava/lang/String;)Ljava/util/Hashtable;";
			// Creates a Java string holding a copy of `tlv`; that local reference belongs to this
			// method and is released in `finally`.
			IntPtr native_tlv = JNIEnv.NewString (tlv);
			// The `try` guarantees the string reference is deleted even when the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java string's handle, not the .NET string, is what goes into the argument
				// slot.
				__args [0] = new JniArgumentValue (native_tlv);
				// Non-virtual static call; the result is a local reference to the returned table.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned table and takes over its local reference. The return type is
				// nullable, so a Java null comes back as C# null.
				return global::Java.Lang.Object.GetObject<Java.Util.Hashtable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string's local reference, which is no longer needed once the
				// call has returned or failed.
				JNIEnv.DeleteLocalRef (native_tlv);
			}
		}
	}
}
