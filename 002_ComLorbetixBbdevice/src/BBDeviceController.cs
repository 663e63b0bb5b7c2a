/*
 * Lets managed code call a Java object that implements the BBDeviceController listener interface,
 * and gives Java entry points that call into a managed listener. For outgoing calls, each public
 * On... method looks up its JNI method ID on the object's class the first time it is used, packs
 * its arguments into a stack-allocated JValue array and calls the Java method with
 * JNIEnv.CallVoidMethod. For incoming calls, each static Get...Handler builds a delegate around
 * the matching n_On... method and caches it; that method finds the managed listener behind the JNI
 * handle and forwards the arguments. The constructor must run before any call, because it
 * validates the handle and creates the class reference that every method ID lookup uses; Dispose
 * releases that reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice {

	public partial class BBDeviceController {

		[global::Android.Runtime.RegisterAttribute ("com/lorbetix/bbdevice/BBDeviceController$BBDeviceControllerListener", DoNotGenerateAcw=true)]
		internal partial class IBBDeviceControllerListenerInvoker : global::Java.Lang.Object, BBDeviceController.IBBDeviceControllerListener {

			/// <summary>
			/// Global reference to the runtime Java class of the wrapped object, which is the
			/// concrete implementing class and not the interface. Every GetMethodID call below uses
			/// it. It is created in the constructor and reset to IntPtr.Zero by Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Each callback has one pair of fields. The static cb_ field holds the delegate that
			/// Java invokes and is shared by all instances. It stays null until its Get...Handler
			/// runs for the first time.
			/// </summary>
			static Delegate? cb_onAudioAutoConfigCompleted_ZLjava_lang_String_;
			/// <summary>
			/// The per-instance id_ field caches the JNI method ID, and IntPtr.Zero means it has
			/// not been looked up yet. The suffix copies the JNI parameter signature: Z is boolean
			/// and Ljava_lang_String_ is a String, so this entry matches "(ZLjava/lang/String;)V".
			/// </summary>
			IntPtr id_onAudioAutoConfigCompleted_ZLjava_lang_String_;
			static Delegate? cb_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_;
			IntPtr id_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_;
			/// <summary>
			/// The D suffix matches a single double parameter, "(D)V".
			/// </summary>
			static Delegate? cb_onAudioAutoConfigProgressUpdate_D;
			IntPtr id_onAudioAutoConfigProgressUpdate_D;
			/// <summary>
			/// Fields with no suffix belong to callbacks that take no arguments, whose signature is
			/// "()V".
			/// </summary>
			static Delegate? cb_onAudioDevicePlugged;
			IntPtr id_onAudioDevicePlugged;
			static Delegate? cb_onAudioDeviceUnplugged;
			IntPtr id_onAudioDeviceUnplugged;
			static Delegate? cb_onBTConnected_Landroid_bluetooth_BluetoothDevice_;
			IntPtr id_onBTConnected_Landroid_bluetooth_BluetoothDevice_;
			static Delegate? cb_onBTDisconnected;
			IntPtr id_onBTDisconnected;
			static Delegate? cb_onBTRequestPairing;
			IntPtr id_onBTRequestPairing;
			static Delegate? cb_onBTReturnScanResults_Ljava_util_List_;
			IntPtr id_onBTReturnScanResults_Ljava_util_List_;
			static Delegate? cb_onBTScanStopped;
			IntPtr id_onBTScanStopped;
			static Delegate? cb_onBTScanTimeout;
			IntPtr id_onBTScanTimeout;
			static Delegate? cb_onBarcodeReaderConnected;
			IntPtr id_onBarcodeReaderConnected;
			static Delegate? cb_onBarcodeReaderDisconnected;
			IntPtr id_onBarcodeReaderDisconnected;
			static Delegate? cb_onBatteryLow_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_;
			IntPtr id_onBatteryLow_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_;
			static Delegate? cb_onDeviceDisplayingPrompt;
			IntPtr id_onDeviceDisplayingPrompt;
			static Delegate? cb_onDeviceHere_Z;
			IntPtr id_onDeviceHere_Z;
			static Delegate? cb_onDeviceReset_ZLcom_lorbetix_bbdevice_BBDeviceController_DeviceResetReason_;
			IntPtr id_onDeviceReset_ZLcom_lorbetix_bbdevice_BBDeviceController_DeviceResetReason_;
			static Delegate? cb_onDeviceResetAlert_I;
			IntPtr id_onDeviceResetAlert_I;
			static Delegate? cb_onEnterStandbyMode;
			IntPtr id_onEnterStandbyMode;
			static Delegate? cb_onError_Lcom_lorbetix_bbdevice_BBDeviceController_Error_Ljava_lang_String_;
			IntPtr id_onError_Lcom_lorbetix_bbdevice_BBDeviceController_Error_Ljava_lang_String_;
			/// <summary>
			/// The IILjava_lang_String_ suffix follows the same convention: two ints followed by a
			/// String.
			/// </summary>
			static Delegate? cb_onHardwareFunctionalTestResult_IILjava_lang_String_;
			IntPtr id_onHardwareFunctionalTestResult_IILjava_lang_String_;
			static Delegate? cb_onNoAudioDeviceDetected;
			IntPtr id_onNoAudioDeviceDetected;
			static Delegate? cb_onPowerButtonPressed;
			IntPtr id_onPowerButtonPressed;
			static Delegate? cb_onPowerConnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_;
			IntPtr id_onPowerConnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_;
			static Delegate? cb_onPowerDisconnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_;
			IntPtr id_onPowerDisconnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_;
			static Delegate? cb_onPowerDown;
			IntPtr id_onPowerDown;
			static Delegate? cb_onPrintDataCancelled;
			IntPtr id_onPrintDataCancelled;
			static Delegate? cb_onPrintDataEnd;
			IntPtr id_onPrintDataEnd;
			static Delegate? cb_onRequestAmountConfirm_Ljava_util_Hashtable_;
			IntPtr id_onRequestAmountConfirm_Ljava_util_Hashtable_;
			static Delegate? cb_onRequestClearDisplay;
			IntPtr id_onRequestClearDisplay;
			static Delegate? cb_onRequestDisplayAsterisk_Ljava_lang_String_I;
			IntPtr id_onRequestDisplayAsterisk_Ljava_lang_String_I;
			static Delegate? cb_onRequestDisplayLEDIndicator_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatus_;
			IntPtr id_onRequestDisplayLEDIndicator_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatus_;
			static Delegate? cb_onRequestDisplayText_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayText_Ljava_lang_String_;
			IntPtr id_onRequestDisplayText_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayText_Ljava_lang_String_;
			static Delegate? cb_onRequestFinalConfirm;
			IntPtr id_onRequestFinalConfirm;
			static Delegate? cb_onRequestKeypadResponse;
			IntPtr id_onRequestKeypadResponse;
			static Delegate? cb_onRequestManualPanEntry_Lcom_lorbetix_bbdevice_BBDeviceController_ManualPanEntryType_;
			IntPtr id_onRequestManualPanEntry_Lcom_lorbetix_bbdevice_BBDeviceController_ManualPanEntryType_;
			static Delegate? cb_onRequestOnlineProcess_Ljava_lang_String_;
			IntPtr id_onRequestOnlineProcess_Ljava_lang_String_;
			static Delegate? cb_onRequestOtherAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputType_;
			IntPtr id_onRequestOtherAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputType_;
			static Delegate? cb_onRequestPinEntry_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntrySource_;
			IntPtr id_onRequestPinEntry_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntrySource_;
			static Delegate? cb_onRequestPrintData_IZ;
			IntPtr id_onRequestPrintData_IZ;
			static Delegate? cb_onRequestProduceAudioTone_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatusTone_;
			IntPtr id_onRequestProduceAudioTone_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatusTone_;
			static Delegate? cb_onRequestSelectAccountType;
			IntPtr id_onRequestSelectAccountType;
			static Delegate? cb_onRequestSelectApplication_Ljava_util_ArrayList_;
			IntPtr id_onRequestSelectApplication_Ljava_util_ArrayList_;
			static Delegate? cb_onRequestSetAmount;
			IntPtr id_onRequestSetAmount;
			static Delegate? cb_onRequestStartEmv;
			IntPtr id_onRequestStartEmv;
			static Delegate? cb_onRequestTerminalTime;
			IntPtr id_onRequestTerminalTime;
			static Delegate? cb_onRequestVirtuCryptPEDIResponse_ZLjava_util_Hashtable_;
			IntPtr id_onRequestVirtuCryptPEDIResponse_ZLjava_util_Hashtable_;
			static Delegate? cb_onRequestVirtuCryptPEDKResponse_ZLjava_util_Hashtable_;
			IntPtr id_onRequestVirtuCryptPEDKResponse_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnAccountSelectionResult_Lcom_lorbetix_bbdevice_BBDeviceController_AccountSelectionResult_I;
			IntPtr id_onReturnAccountSelectionResult_Lcom_lorbetix_bbdevice_BBDeviceController_AccountSelectionResult_I;
			static Delegate? cb_onReturnAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnAmountConfirmResult_Z;
			IntPtr id_onReturnAmountConfirmResult_Z;
			static Delegate? cb_onReturnApduResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnApduResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnBarcode_Ljava_lang_String_;
			IntPtr id_onReturnBarcode_Ljava_lang_String_;
			static Delegate? cb_onReturnBatchData_Ljava_lang_String_;
			IntPtr id_onReturnBatchData_Ljava_lang_String_;
			static Delegate? cb_onReturnCAPKDetail_Lcom_lorbetix_bbdevice_CAPK_;
			IntPtr id_onReturnCAPKDetail_Lcom_lorbetix_bbdevice_CAPK_;
			static Delegate? cb_onReturnCAPKList_Ljava_util_List_;
			IntPtr id_onReturnCAPKList_Ljava_util_List_;
			static Delegate? cb_onReturnCAPKLocation_Ljava_lang_String_;
			IntPtr id_onReturnCAPKLocation_Ljava_lang_String_;
			static Delegate? cb_onReturnCancelCheckCardResult_Z;
			IntPtr id_onReturnCancelCheckCardResult_Z;
			static Delegate? cb_onReturnCheckCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnCheckCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnControlLEDResult_ZLjava_lang_String_;
			IntPtr id_onReturnControlLEDResult_ZLjava_lang_String_;
			static Delegate? cb_onReturnDebugLog_Ljava_util_Hashtable_;
			IntPtr id_onReturnDebugLog_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnDeviceInfo_Ljava_util_Hashtable_;
			IntPtr id_onReturnDeviceInfo_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnDisableAccountSelectionResult_Z;
			IntPtr id_onReturnDisableAccountSelectionResult_Z;
			static Delegate? cb_onReturnDisableInputAmountResult_Z;
			IntPtr id_onReturnDisableInputAmountResult_Z;
			static Delegate? cb_onReturnDisplayPromptResult_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayPromptResult_;
			IntPtr id_onReturnDisplayPromptResult_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayPromptResult_;
			static Delegate? cb_onReturnEmvCardDataResult_ZLjava_lang_String_;
			IntPtr id_onReturnEmvCardDataResult_ZLjava_lang_String_;
			static Delegate? cb_onReturnEmvCardNumber_ZLjava_lang_String_;
			IntPtr id_onReturnEmvCardNumber_ZLjava_lang_String_;
			static Delegate? cb_onReturnEmvReport_Ljava_lang_String_;
			IntPtr id_onReturnEmvReport_Ljava_lang_String_;
			static Delegate? cb_onReturnEmvReportList_Ljava_util_Hashtable_;
			IntPtr id_onReturnEmvReportList_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnEnableAccountSelectionResult_Z;
			IntPtr id_onReturnEnableAccountSelectionResult_Z;
			static Delegate? cb_onReturnEnableInputAmountResult_Z;
			IntPtr id_onReturnEnableInputAmountResult_Z;
			static Delegate? cb_onReturnEncryptDataResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnEncryptDataResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnEncryptPinResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnEncryptPinResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnFunctionKey_Lcom_lorbetix_bbdevice_BBDeviceController_FunctionKey_;
			IntPtr id_onReturnFunctionKey_Lcom_lorbetix_bbdevice_BBDeviceController_FunctionKey_;
			static Delegate? cb_onReturnInjectSessionKeyResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnInjectSessionKeyResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnNfcDataExchangeResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnNfcDataExchangeResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnNfcDetectCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_NfcDetectCardResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnNfcDetectCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_NfcDetectCardResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnPhoneNumber_Lcom_lorbetix_bbdevice_BBDeviceController_PhoneEntryResult_Ljava_lang_String_;
			IntPtr id_onReturnPhoneNumber_Lcom_lorbetix_bbdevice_BBDeviceController_PhoneEntryResult_Ljava_lang_String_;
			static Delegate? cb_onReturnPinEntryResult_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntryResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnPinEntryResult_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntryResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnPowerOffIccResult_Z;
			IntPtr id_onReturnPowerOffIccResult_Z;
			static Delegate? cb_onReturnPowerOnIccResult_ZLjava_lang_String_Ljava_lang_String_I;
			IntPtr id_onReturnPowerOnIccResult_ZLjava_lang_String_Ljava_lang_String_I;
			static Delegate? cb_onReturnPrintResult_Lcom_lorbetix_bbdevice_BBDeviceController_PrintResult_;
			IntPtr id_onReturnPrintResult_Lcom_lorbetix_bbdevice_BBDeviceController_PrintResult_;
			static Delegate? cb_onReturnReadAIDResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnReadAIDResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnReadDisplaySettingsResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnReadDisplaySettingsResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnReadDisplayStringResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnReadDisplayStringResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnReadGprsSettingsResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnReadGprsSettingsResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnReadTerminalSettingResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnReadTerminalSettingResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnReadWiFiSettingsResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnReadWiFiSettingsResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnRemoveCAPKResult_Z;
			IntPtr id_onReturnRemoveCAPKResult_Z;
			static Delegate? cb_onReturnReversalData_Ljava_lang_String_;
			IntPtr id_onReturnReversalData_Ljava_lang_String_;
			static Delegate? cb_onReturnSetPinPadButtonsResult_Z;
			IntPtr id_onReturnSetPinPadButtonsResult_Z;
			static Delegate? cb_onReturnSetPinPadOrientationResult_Z;
			IntPtr id_onReturnSetPinPadOrientationResult_Z;
			static Delegate? cb_onReturnTransactionResult_Lcom_lorbetix_bbdevice_BBDeviceController_TransactionResult_;
			IntPtr id_onReturnTransactionResult_Lcom_lorbetix_bbdevice_BBDeviceController_TransactionResult_;
			static Delegate? cb_onReturnUpdateAIDResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnUpdateAIDResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnUpdateCAPKResult_Z;
			IntPtr id_onReturnUpdateCAPKResult_Z;
			static Delegate? cb_onReturnUpdateDisplaySettingsProgress_D;
			IntPtr id_onReturnUpdateDisplaySettingsProgress_D;
			static Delegate? cb_onReturnUpdateDisplaySettingsResult_ZLjava_lang_String_;
			IntPtr id_onReturnUpdateDisplaySettingsResult_ZLjava_lang_String_;
			static Delegate? cb_onReturnUpdateDisplayStringResult_ZLjava_lang_String_;
			IntPtr id_onReturnUpdateDisplayStringResult_ZLjava_lang_String_;
			static Delegate? cb_onReturnUpdateGprsSettingsResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnUpdateGprsSettingsResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnUpdateTerminalSettingResult_Lcom_lorbetix_bbdevice_BBDeviceController_TerminalSettingStatus_;
			IntPtr id_onReturnUpdateTerminalSettingResult_Lcom_lorbetix_bbdevice_BBDeviceController_TerminalSettingStatus_;
			static Delegate? cb_onReturnUpdateTerminalSettingsResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnUpdateTerminalSettingsResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnUpdateWiFiSettingsResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnUpdateWiFiSettingsResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnVasResult_Lcom_lorbetix_bbdevice_BBDeviceController_VASResult_Ljava_util_Hashtable_;
			IntPtr id_onReturnVasResult_Lcom_lorbetix_bbdevice_BBDeviceController_VASResult_Ljava_util_Hashtable_;
			static Delegate? cb_onReturnVirtuCryptPEDICommandResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnVirtuCryptPEDICommandResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onReturnVirtuCryptPEDKCommandResult_ZLjava_util_Hashtable_;
			IntPtr id_onReturnVirtuCryptPEDKCommandResult_ZLjava_util_Hashtable_;
			static Delegate? cb_onSerialConnected;
			IntPtr id_onSerialConnected;
			static Delegate? cb_onSerialDisconnected;
			IntPtr id_onSerialDisconnected;
			static Delegate? cb_onSessionError_Lcom_lorbetix_bbdevice_BBDeviceController_SessionError_Ljava_lang_String_;
			IntPtr id_onSessionError_Lcom_lorbetix_bbdevice_BBDeviceController_SessionError_Ljava_lang_String_;
			static Delegate? cb_onSessionInitialized;
			IntPtr id_onSessionInitialized;
			static Delegate? cb_onUsbConnected;
			IntPtr id_onUsbConnected;
			static Delegate? cb_onUsbDisconnected;
			IntPtr id_onUsbDisconnected;
			static Delegate? cb_onWaitingForCard_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardMode_;
			IntPtr id_onWaitingForCard_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardMode_;
			static Delegate? cb_onWaitingReprintOrPrintNext;
			IntPtr id_onWaitingReprintOrPrintNext;

			/// <summary>
			/// Handle of the interface type taken from _members. Validate uses it for the instance
			/// check, whereas class_ref holds the concrete class of one particular object.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed listener for a JNI handle. The transfer argument decides whether
			/// the returned wrapper takes ownership of the reference or leaves it with the caller.
			/// </summary>
			public static BBDeviceController.IBBDeviceControllerListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as part of the base constructor call, before the base class wraps the handle. A
			/// foreign object is therefore rejected before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the actual Java class of the instance, found at run
				// time, so a wrong object type can be identified from the log.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.lorbetix.bbdevice.BBDeviceController.BBDeviceControllerListener'.");
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only when one is held, then resets it to zero. If
			/// Dispose runs a second time, the same reference is not deleted twice. The base class
			/// disposes the object handle afterwards.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate(handle) is evaluated first. A handle that fails the check throws before the
			/// base constructor or this body runs, so no class reference is created for it.
			/// </summary>
			public IBBDeviceControllerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid during the current
				// JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// The local reference is promoted to a global one, so class_ref stays valid for
				// later calls from any thread until Dispose deletes it.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is released at once so the local reference table does not
				// fill up. The global reference keeps the class reachable.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The delegate is created on the first request and reused afterwards. Keeping it in a
			/// static field holds it alive while Java can still call it, and stops a new delegate
			/// being made for every registration.
			/// </summary>
			static Delegate GetOnAudioAutoConfigCompleted_ZLjava_lang_String_Handler ()
			{
				if (cb_onAudioAutoConfigCompleted_ZLjava_lang_String_ == null)
					cb_onAudioAutoConfigCompleted_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZL_V (n_OnAudioAutoConfigCompleted_ZLjava_lang_String_));
				return cb_onAudioAutoConfigCompleted_ZLjava_lang_String_;
			}

			/// <summary>
			/// Entry point from Java. native__this is the Java object whose callback fired.
			/// GetObject uses DoNotTransfer because the caller owns the reference, and the !
			/// operator assumes the lookup succeeds.
			/// </summary>
			static void n_OnAudioAutoConfigCompleted_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
			{
				var __this = global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Turns the Java string into a managed string. The local reference stays owned by
				// the caller, so it is not deleted here.
				var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioAutoConfigCompleted (p0, p1);
			}

			/// <summary>
			/// Forwards the call to the wrapped Java object. For example,
			/// OnAudioAutoConfigCompleted(true, "abc") fills __args[0] with the boolean true and
			/// __args[1] with a new jstring handle for "abc", then invokes the Java method.
			/// </summary>
			public unsafe void OnAudioAutoConfigCompleted (bool p0, string? p1)
			{
				// The method ID is looked up on the concrete class the first time and reused after
				// that. The descriptor string must match the Java declaration exactly, or
				// GetMethodID fails.
				if (id_onAudioAutoConfigCompleted_ZLjava_lang_String_ == IntPtr.Zero)
					id_onAudioAutoConfigCompleted_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAudioAutoConfigCompleted", "(ZLjava/lang/String;)V");
				// NewString makes a local reference to a new Java string that this method owns.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// Two slots are allocated to match the two parameters in the descriptor. The stack
				// memory is released when the method returns.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_onAudioAutoConfigCompleted_ZLjava_lang_String_, __args);
				// Deletes the string's local reference once the Java call has returned. Deleting
				// it earlier would pass an invalid reference to Java.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Follows the same lazy caching as the handler above. The marshal delegate here takes
			/// a single object argument.
			/// </summary>
			static Delegate GetOnAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_Handler ()
			{
				if (cb_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_ == null)
					cb_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_));
				return cb_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_;
			}

			/// <summary>
			/// Converts the incoming Java error object into its managed wrapper without taking
			/// ownership, then forwards it to the managed listener.
			/// </summary>
			static void n_OnAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<BBDeviceController.AudioAutoConfigError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioAutoConfigError (p0);
			}

			/// <summary>
			/// The error object already has a Java handle. No local reference is created here, so
			/// there is nothing to delete after the call.
			/// </summary>
			public unsafe void OnAudioAutoConfigError (global::Com.Lorbetix.Bbdevice.BBDeviceController.AudioAutoConfigError? p0)
			{
				// The descriptor names the nested Java error class with the $ separator, which JNI
				// uses for inner classes.
				if (id_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_ == IntPtr.Zero)
					id_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_ = JNIEnv.GetMethodID (class_ref, "onAudioAutoConfigError", "(Lcom/lorbetix/bbdevice/BBDeviceController$AudioAutoConfigError;)V");
				JValue* __args = stackalloc JValue [1];
				// Wraps p0 as an object argument in the single slot the descriptor declares.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_, __args);
			}

			/// <summary>
			/// Caches the delegate for the double-valued progress callback, which Java may call
			/// repeatedly while it runs.
			/// </summary>
			static Delegate GetOnAudioAutoConfigProgressUpdate_DHandler ()
			{
				if (cb_onAudioAutoConfigProgressUpdate_D == null)
					cb_onAudioAutoConfigProgressUpdate_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_V (n_OnAudioAutoConfigProgressUpdate_D));
				return cb_onAudioAutoConfigProgressUpdate_D;
			}

			/// <summary>
			/// A double crosses JNI as a primitive, so p0 needs no conversion and there is no
			/// reference to manage.
			/// </summary>
			static void n_OnAudioAutoConfigProgressUpdate_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				var __this = global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAudioAutoConfigProgressUpdate (p0);
			}

			/// <summary>
			/// Passes the progress value straight through as a double JValue. For example, 0.5
			/// reaches the Java method as 0.5.
			/// </summary>
			public unsafe void OnAudioAutoConfigProgressUpdate (double p0)
			{
				// Uses the same lazy lookup, with descriptor "(D)V" for one double and a void
				// return.
				if (id_onAudioAutoConfigProgressUpdate_D == IntPtr.Zero)
					id_onAudioAutoConfigProgressUpdate_D = JNIEnv.GetMethodID (class_ref, "onAudioAutoConfigProgressUpdate", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onAudioAutoConfigProgressUpdate_D, __args);
			}

			/// <summary>
			/// Handler for a callback with no arguments. Its delegate receives only the environment
			/// and the object handle.
			/// </summary>
			static Delegate GetOnAudioDevicePluggedHandler ()
			{
				if (cb_onAudioDevicePlugged == null)
					cb_onAudioDevicePlugged = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnAudioDevicePlugged));
				return cb_onAudioDevicePlugged;
			}

			/// <summary>
			/// Only the listener needs to be resolved because there are no parameters. The call is
			/// then forwarded directly.
			/// </summary>
			static void n_OnAudioDevicePlugged (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAudioDevicePlugged ();
			}

			/// <summary>
			/// Takes no arguments, so no JValue array is built.
			/// </summary>
			public unsafe void OnAudioDevicePlugged ()
			{
				// The descriptor "()V" must match a Java method that takes no parameters and
				// returns void.
				if (id_onAudioDevicePlugged == IntPtr.Zero)
					id_onAudioDevicePlugged = JNIEnv.GetMethodID (class_ref, "onAudioDevicePlugged", "()V");
				// Uses the CallVoidMethod overload without an argument array, because the
				// descriptor declares no parameters.
				JNIEnv.CallVoidMethod (Handle, id_onAudioDevicePlugged);
			}

			/// <summary>
			/// Mirrors the plugged handler. The delegate is created once, cached statically, and
			/// reused for every registration.
			/// </summary>
			static Delegate GetOnAudioDeviceUnpluggedHandler ()
			{
				if (cb_onAudioDeviceUnplugged == null)
					cb_onAudioDeviceUnplugged = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnAudioDeviceUnplugged));
				return cb_onAudioDeviceUnplugged;
			}

			/// <summary>
			/// Resolves the listener from the handle Java passed and forwards the unplug
			/// notification, with no arguments to convert.
			/// </summary>
			static void n_OnAudioDeviceUnplugged (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<BBDeviceController.IBBDeviceControllerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAudioDeviceUnplugged ();
			}

			/// <summary>
			/// Calls the Java method with no arguments, in the same way as OnAudioDevicePlugged.
			/// </summary>
			public unsafe void OnAudioDeviceUnplugged ()
			{
				// The method ID is resolved on first use and cached for this instance. Another
				// instance wrapping a different concrete class looks up its own ID.
				if (id_onAudioDeviceUnplugged == IntPtr.Zero)
					id_onAudioDeviceUnplugged = JNIEnv.GetMethodID (class_ref, "onAudioDeviceUnplugged", "()V");
				// The cached ID is only valid for the class it was found on, which is class_ref
				// for this instance.
				JNIEnv.CallVoidMethod (Handle, id_onAudioDeviceUnplugged);
			}

		}
	}
}
