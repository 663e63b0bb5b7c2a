/*
 * Maps the Java listener interface nested in the Java class BBDeviceController onto a C#
 * interface, so that a C# object can receive that class's callbacks. Each member's Register
 * attribute holds the Java method name, its JNI descriptor, and a connector naming a static
 * handler on the invoker type in the assembly given after the comma. When Java calls a registered
 * listener, the runtime resolves that handler from the connector string, converts the JNI
 * arguments and calls the matching C# method. The class-level attribute binds BBDeviceController
 * to its Java name and tells the Android build not to emit a Java callable wrapper for it. Because
 * the interface extends IJavaObject, IJavaPeerable and IDisposable, an implementer usually derives
 * from Java.Lang.Object, which supplies those members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Lorbetix.Bbdevice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']"
	[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController", DoNotGenerateAcw=true)]
	public partial class BBDeviceController : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/interface[@name='BBDeviceControllerListener']"
		[Register ("com/lorbetix/bbdevice/BBDeviceController$BBDeviceControllerListener", "", "Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker")]
		public interface IBBDeviceControllerListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// The descriptor reads left to right. In (ZLjava/lang/String;)V, Z is a Java boolean
			/// passed as bool p0, Ljava/lang/String; is a Java String passed as string p1, and the
			/// trailing V means the method returns void. The string is marked nullable because a
			/// Java reference argument may be null. Changing the Java name or the descriptor breaks
			/// the match with the Java method.
			/// </summary>
			[Register ("onAudioAutoConfigCompleted", "(ZLjava/lang/String;)V", "GetOnAudioAutoConfigCompleted_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnAudioAutoConfigCompleted (bool p0, string? p1);

			/// <summary>
			/// AudioAutoConfigError is a Java object, so its descriptor starts with L and ends with
			/// a semicolon. It is declared without ?, but in C# that mark is only a compile-time
			/// annotation, so leaving it off adds no runtime null check.
			/// </summary>
			[Register ("onAudioAutoConfigError", "(Lcom/lorbetix/bbdevice/BBDeviceController$AudioAutoConfigError;)V", "GetOnAudioAutoConfigError_Lcom_lorbetix_bbdevice_BBDeviceController_AudioAutoConfigError_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnAudioAutoConfigError (global::Com.Lorbetix.Bbdevice.BBDeviceController.AudioAutoConfigError p0);

			/// <summary>
			/// (D)V is a single Java double passed to a C# double. As a value type it has no null
			/// case.
			/// </summary>
			[Register ("onAudioAutoConfigProgressUpdate", "(D)V", "GetOnAudioAutoConfigProgressUpdate_DHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnAudioAutoConfigProgressUpdate (double p0);

			/// <summary>
			/// The descriptor ()V has no parameters, so the handler name
			/// GetOnAudioDevicePluggedHandler carries no descriptor suffix.
			/// GetOnAudioAutoConfigProgressUpdate_DHandler, by contrast, carries D for its double.
			/// </summary>
			[Register ("onAudioDevicePlugged", "()V", "GetOnAudioDevicePluggedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnAudioDevicePlugged ();

			/// <summary>
			/// This connector string must name a handler that exists on the invoker type, because
			/// the runtime finds the handler only by this text.
			/// </summary>
			[Register ("onAudioDeviceUnplugged", "()V", "GetOnAudioDeviceUnpluggedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnAudioDeviceUnplugged ();

			/// <summary>
			/// android/bluetooth/BluetoothDevice maps to the platform binding
			/// Android.Bluetooth.BluetoothDevice. The handler name is built from the descriptor by
			/// turning each slash and semicolon into an underscore, giving
			/// _Landroid_bluetooth_BluetoothDevice_.
			/// </summary>
			[Register ("onBTConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBTConnected_Landroid_bluetooth_BluetoothDevice_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTConnected (global::Android.Bluetooth.BluetoothDevice? p0);

			/// <summary>
			/// Takes no arguments, so nothing here identifies which device disconnected.
			/// </summary>
			[Register ("onBTDisconnected", "()V", "GetOnBTDisconnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTDisconnected ();

			/// <summary>
			/// Takes no arguments. The Java name onBTRequestPairing in the first argument is what
			/// ties it to the Java method, not the C# name.
			/// </summary>
			[Register ("onBTRequestPairing", "()V", "GetOnBTRequestPairingHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTRequestPairing ();

			/// <summary>
			/// The descriptor keeps only Ljava/util/List; because Java generics are erased. The
			/// element type BluetoothDevice therefore comes solely from the C# declaration of p0.
			/// </summary>
			[Register ("onBTReturnScanResults", "(Ljava/util/List;)V", "GetOnBTReturnScanResults_Ljava_util_List_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTReturnScanResults (global::System.Collections.Generic.IList<global::Android.Bluetooth.BluetoothDevice>? p0);

			/// <summary>
			/// This callback and OnBTScanTimeout below share the descriptor ()V. They are told
			/// apart only by their Java method names, so each first Register argument must stay
			/// exact.
			/// </summary>
			[Register ("onBTScanStopped", "()V", "GetOnBTScanStoppedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTScanStopped ();

			/// <summary>
			/// Same descriptor as OnBTScanStopped. Its distinct handler name,
			/// GetOnBTScanTimeoutHandler, keeps the two callbacks from routing to each other.
			/// </summary>
			[Register ("onBTScanTimeout", "()V", "GetOnBTScanTimeoutHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBTScanTimeout ();

			/// <summary>
			/// No arguments. Pairs with OnBarcodeReaderDisconnected below.
			/// </summary>
			[Register ("onBarcodeReaderConnected", "()V", "GetOnBarcodeReaderConnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBarcodeReaderConnected ();

			/// <summary>
			/// No arguments. Pairs with OnBarcodeReaderConnected above.
			/// </summary>
			[Register ("onBarcodeReaderDisconnected", "()V", "GetOnBarcodeReaderDisconnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBarcodeReaderDisconnected ();

			/// <summary>
			/// BatteryStatus is declared non-nullable here but nullable as p1 of OnPowerConnected.
			/// The annotation varies by member, not by type, so code shared between the two should
			/// allow for null in both.
			/// </summary>
			[Register ("onBatteryLow", "(Lcom/lorbetix/bbdevice/BBDeviceController$BatteryStatus;)V", "GetOnBatteryLow_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnBatteryLow (global::Com.Lorbetix.Bbdevice.BBDeviceController.BatteryStatus p0);

			/// <summary>
			/// No arguments. Its handler name follows the no-parameter pattern.
			/// </summary>
			[Register ("onDeviceDisplayingPrompt", "()V", "GetOnDeviceDisplayingPromptHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnDeviceDisplayingPrompt ();

			/// <summary>
			/// (Z)V is one Java boolean passed as bool p0, so it can never be null.
			/// </summary>
			[Register ("onDeviceHere", "(Z)V", "GetOnDeviceHere_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnDeviceHere (bool p0);

			/// <summary>
			/// The descriptor (ZLcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;)V
			/// gives a bool, then a nested Java type. The $ marks DeviceResetReason as nested
			/// inside BBDeviceController, matching the C# path
			/// BBDeviceController.DeviceResetReason.
			/// </summary>
			[Register ("onDeviceReset", "(ZLcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;)V", "GetOnDeviceReset_ZLcom_lorbetix_bbdevice_BBDeviceController_DeviceResetReason_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnDeviceReset (bool p0, global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason? p1);

			/// <summary>
			/// (I)V is a Java int, a signed 32-bit value like C# int, so it passes unchanged with
			/// no range conversion.
			/// </summary>
			[Register ("onDeviceResetAlert", "(I)V", "GetOnDeviceResetAlert_IHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnDeviceResetAlert (int p0);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onEnterStandbyMode", "()V", "GetOnEnterStandbyModeHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnEnterStandbyMode ();

			/// <summary>
			/// Both arguments may be null. The global:: qualified name pins p0 to the nested
			/// BBDeviceController.Error type rather than any other type called Error in scope.
			/// </summary>
			[Register ("onError", "(Lcom/lorbetix/bbdevice/BBDeviceController$Error;Ljava/lang/String;)V", "GetOnError_Lcom_lorbetix_bbdevice_BBDeviceController_Error_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnError (global::Com.Lorbetix.Bbdevice.BBDeviceController.Error? p0, string? p1);

			/// <summary>
			/// (IILjava/lang/String;)V gives int, int, then string. The handler passes arguments by
			/// position, so the C# parameter order must follow the descriptor exactly.
			/// </summary>
			[Register ("onHardwareFunctionalTestResult", "(IILjava/lang/String;)V", "GetOnHardwareFunctionalTestResult_IILjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnHardwareFunctionalTestResult (int p0, int p1, string? p2);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onNoAudioDeviceDetected", "()V", "GetOnNoAudioDeviceDetectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnNoAudioDeviceDetected ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onPowerButtonPressed", "()V", "GetOnPowerButtonPressedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPowerButtonPressed ();

			/// <summary>
			/// Two Java objects in descriptor order, PowerSource then BatteryStatus. Only the
			/// second is annotated as nullable.
			/// </summary>
			[Register ("onPowerConnected", "(Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;Lcom/lorbetix/bbdevice/BBDeviceController$BatteryStatus;)V", "GetOnPowerConnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_Lcom_lorbetix_bbdevice_BBDeviceController_BatteryStatus_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPowerConnected (global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource p0, global::Com.Lorbetix.Bbdevice.BBDeviceController.BatteryStatus? p1);

			/// <summary>
			/// Takes the same PowerSource type as OnPowerConnected but no BatteryStatus, as the
			/// descriptor shows.
			/// </summary>
			[Register ("onPowerDisconnected", "(Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;)V", "GetOnPowerDisconnected_Lcom_lorbetix_bbdevice_BBDeviceController_PowerSource_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPowerDisconnected (global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource p0);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onPowerDown", "()V", "GetOnPowerDownHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPowerDown ();

			/// <summary>
			/// No arguments. Pairs with OnPrintDataEnd below as two separate print outcomes.
			/// </summary>
			[Register ("onPrintDataCancelled", "()V", "GetOnPrintDataCancelledHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPrintDataCancelled ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onPrintDataEnd", "()V", "GetOnPrintDataEndHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnPrintDataEnd ();

			/// <summary>
			/// java/util/Hashtable stays a Java.Util.Hashtable rather than becoming a .NET
			/// dictionary. Its keys and values are Java objects and must be read through the Java
			/// collection members.
			/// </summary>
			[Register ("onRequestAmountConfirm", "(Ljava/util/Hashtable;)V", "GetOnRequestAmountConfirm_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestAmountConfirm (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestClearDisplay", "()V", "GetOnRequestClearDisplayHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestClearDisplay ();

			/// <summary>
			/// (Ljava/lang/String;I)V gives string p0, then int p1. The handler suffix
			/// Ljava_lang_String_I shows the same order.
			/// </summary>
			[Register ("onRequestDisplayAsterisk", "(Ljava/lang/String;I)V", "GetOnRequestDisplayAsterisk_Ljava_lang_String_IHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestDisplayAsterisk (string? p0, int p1);

			/// <summary>
			/// ContactlessStatus is declared non-nullable, a compile-time mark only.
			/// </summary>
			[Register ("onRequestDisplayLEDIndicator", "(Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;)V", "GetOnRequestDisplayLEDIndicator_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatus_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestDisplayLEDIndicator (global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus p0);

			/// <summary>
			/// DisplayText and the accompanying string are both annotated as possibly null.
			/// </summary>
			[Register ("onRequestDisplayText", "(Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;Ljava/lang/String;)V", "GetOnRequestDisplayText_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayText_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestDisplayText (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText? p0, string? p1);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestFinalConfirm", "()V", "GetOnRequestFinalConfirmHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestFinalConfirm ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestKeypadResponse", "()V", "GetOnRequestKeypadResponseHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestKeypadResponse ();

			/// <summary>
			/// ManualPanEntryType is a nested Java type, annotated nullable.
			/// </summary>
			[Register ("onRequestManualPanEntry", "(Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;)V", "GetOnRequestManualPanEntry_Lcom_lorbetix_bbdevice_BBDeviceController_ManualPanEntryType_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestManualPanEntry (global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType? p0);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onRequestOnlineProcess", "(Ljava/lang/String;)V", "GetOnRequestOnlineProcess_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestOnlineProcess (string? p0);

			/// <summary>
			/// AmountInputType is a nested type and may be null.
			/// </summary>
			[Register ("onRequestOtherAmount", "(Lcom/lorbetix/bbdevice/BBDeviceController$AmountInputType;)V", "GetOnRequestOtherAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputType_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestOtherAmount (global::Com.Lorbetix.Bbdevice.BBDeviceController.AmountInputType? p0);

			/// <summary>
			/// PinEntrySource is a nested type and may be null.
			/// </summary>
			[Register ("onRequestPinEntry", "(Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;)V", "GetOnRequestPinEntry_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntrySource_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestPinEntry (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource? p0);

			/// <summary>
			/// (IZ)V gives int p0, then bool p1. The handler suffix IZ has no underscore between
			/// the codes because only slashes and semicolons become underscores.
			/// </summary>
			[Register ("onRequestPrintData", "(IZ)V", "GetOnRequestPrintData_IZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestPrintData (int p0, bool p1);

			/// <summary>
			/// ContactlessStatusTone is declared non-nullable, with no runtime check implied.
			/// </summary>
			[Register ("onRequestProduceAudioTone", "(Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;)V", "GetOnRequestProduceAudioTone_Lcom_lorbetix_bbdevice_BBDeviceController_ContactlessStatusTone_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestProduceAudioTone (global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatusTone p0);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestSelectAccountType", "()V", "GetOnRequestSelectAccountTypeHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestSelectAccountType ();

			/// <summary>
			/// The descriptor and the handler name keep java/util/ArrayList, the exact Java
			/// parameter type, even though C# exposes it as IList&lt;string&gt;. Editing either
			/// string to List would stop it matching the Java method.
			/// </summary>
			[Register ("onRequestSelectApplication", "(Ljava/util/ArrayList;)V", "GetOnRequestSelectApplication_Ljava_util_ArrayList_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestSelectApplication (global::System.Collections.Generic.IList<string>? p0);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestSetAmount", "()V", "GetOnRequestSetAmountHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestSetAmount ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestStartEmv", "()V", "GetOnRequestStartEmvHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestStartEmv ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onRequestTerminalTime", "()V", "GetOnRequestTerminalTimeHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestTerminalTime ();

			/// <summary>
			/// (ZLjava/util/Hashtable;)V is a bool followed by a Java Hashtable. Many callbacks
			/// below share this shape and differ only by Java name.
			/// </summary>
			[Register ("onRequestVirtuCryptPEDIResponse", "(ZLjava/util/Hashtable;)V", "GetOnRequestVirtuCryptPEDIResponse_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestVirtuCryptPEDIResponse (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// Same descriptor as the PEDI variant above. Only the letter before the final word in
			/// the Java name separates them, so copy it exactly.
			/// </summary>
			[Register ("onRequestVirtuCryptPEDKResponse", "(ZLjava/util/Hashtable;)V", "GetOnRequestVirtuCryptPEDKResponse_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnRequestVirtuCryptPEDKResponse (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// AccountSelectionResult is a nested type, followed by an int, in descriptor order.
			/// </summary>
			[Register ("onReturnAccountSelectionResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$AccountSelectionResult;I)V", "GetOnReturnAccountSelectionResult_Lcom_lorbetix_bbdevice_BBDeviceController_AccountSelectionResult_IHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnAccountSelectionResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.AccountSelectionResult p0, int p1);

			/// <summary>
			/// AmountInputResult, then a Hashtable that may be null. The result type itself is
			/// annotated non-null.
			/// </summary>
			[Register ("onReturnAmount", "(Lcom/lorbetix/bbdevice/BBDeviceController$AmountInputResult;Ljava/util/Hashtable;)V", "GetOnReturnAmount_Lcom_lorbetix_bbdevice_BBDeviceController_AmountInputResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnAmount (global::Com.Lorbetix.Bbdevice.BBDeviceController.AmountInputResult p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnAmountConfirmResult", "(Z)V", "GetOnReturnAmountConfirmResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnAmountConfirmResult (bool p0);

			/// <summary>
			/// Bool plus Hashtable. The Hashtable stays a Java collection.
			/// </summary>
			[Register ("onReturnApduResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnApduResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnApduResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onReturnBarcode", "(Ljava/lang/String;)V", "GetOnReturnBarcode_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnBarcode (string? p0);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onReturnBatchData", "(Ljava/lang/String;)V", "GetOnReturnBatchData_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnBatchData (string? p0);

			/// <summary>
			/// CAPK lives directly in package com/lorbetix/bbdevice, not nested in
			/// BBDeviceController, so its descriptor has no $. Its C# type is
			/// Com.Lorbetix.Bbdevice.CAPK.
			/// </summary>
			[Register ("onReturnCAPKDetail", "(Lcom/lorbetix/bbdevice/CAPK;)V", "GetOnReturnCAPKDetail_Lcom_lorbetix_bbdevice_CAPK_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnCAPKDetail (global::Com.Lorbetix.Bbdevice.CAPK? p0);

			/// <summary>
			/// The Java List is erased to Ljava/util/List;. The CAPK element type exists only in
			/// the C# IList&lt;CAPK&gt; declaration.
			/// </summary>
			[Register ("onReturnCAPKList", "(Ljava/util/List;)V", "GetOnReturnCAPKList_Ljava_util_List_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnCAPKList (global::System.Collections.Generic.IList<global::Com.Lorbetix.Bbdevice.CAPK>? p0);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onReturnCAPKLocation", "(Ljava/lang/String;)V", "GetOnReturnCAPKLocation_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnCAPKLocation (string? p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnCancelCheckCardResult", "(Z)V", "GetOnReturnCancelCheckCardResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnCancelCheckCardResult (bool p0);

			/// <summary>
			/// CheckCardResult is declared non-null, followed by a Hashtable that may be null.
			/// </summary>
			[Register ("onReturnCheckCardResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;Ljava/util/Hashtable;)V", "GetOnReturnCheckCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnCheckCardResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// Same (ZLjava/lang/String;)V shape as OnAudioAutoConfigCompleted. Handler names embed
			/// the Java method name as well as the descriptor, so they stay unique.
			/// </summary>
			[Register ("onReturnControlLEDResult", "(ZLjava/lang/String;)V", "GetOnReturnControlLEDResult_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnControlLEDResult (bool p0, string? p1);

			/// <summary>
			/// A single Java Hashtable with no boolean in front, unlike the bool-plus-Hashtable
			/// callbacks.
			/// </summary>
			[Register ("onReturnDebugLog", "(Ljava/util/Hashtable;)V", "GetOnReturnDebugLog_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnDebugLog (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// A single Java Hashtable, which may be null.
			/// </summary>
			[Register ("onReturnDeviceInfo", "(Ljava/util/Hashtable;)V", "GetOnReturnDeviceInfo_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnDeviceInfo (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnDisableAccountSelectionResult", "(Z)V", "GetOnReturnDisableAccountSelectionResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnDisableAccountSelectionResult (bool p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnDisableInputAmountResult", "(Z)V", "GetOnReturnDisableInputAmountResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnDisableInputAmountResult (bool p0);

			/// <summary>
			/// DisplayPromptResult is declared non-null, a compile-time annotation only.
			/// </summary>
			[Register ("onReturnDisplayPromptResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;)V", "GetOnReturnDisplayPromptResult_Lcom_lorbetix_bbdevice_BBDeviceController_DisplayPromptResult_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnDisplayPromptResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult p0);

			/// <summary>
			/// A bool then a string that may be null.
			/// </summary>
			[Register ("onReturnEmvCardDataResult", "(ZLjava/lang/String;)V", "GetOnReturnEmvCardDataResult_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEmvCardDataResult (bool p0, string? p1);

			/// <summary>
			/// A bool then a string that may be null, with the same descriptor as the line above.
			/// </summary>
			[Register ("onReturnEmvCardNumber", "(ZLjava/lang/String;)V", "GetOnReturnEmvCardNumber_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEmvCardNumber (bool p0, string? p1);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onReturnEmvReport", "(Ljava/lang/String;)V", "GetOnReturnEmvReport_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEmvReport (string? p0);

			/// <summary>
			/// A Hashtable alone, unlike OnReturnEmvReport above, which takes a String.
			/// </summary>
			[Register ("onReturnEmvReportList", "(Ljava/util/Hashtable;)V", "GetOnReturnEmvReportList_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEmvReportList (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnEnableAccountSelectionResult", "(Z)V", "GetOnReturnEnableAccountSelectionResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEnableAccountSelectionResult (bool p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnEnableInputAmountResult", "(Z)V", "GetOnReturnEnableInputAmountResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEnableInputAmountResult (bool p0);

			/// <summary>
			/// A bool then a Hashtable, whose values are read through Java members.
			/// </summary>
			[Register ("onReturnEncryptDataResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnEncryptDataResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEncryptDataResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable, in the same shape as the encrypt-data callback.
			/// </summary>
			[Register ("onReturnEncryptPinResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnEncryptPinResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnEncryptPinResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// FunctionKey is a nested type declared non-null.
			/// </summary>
			[Register ("onReturnFunctionKey", "(Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;)V", "GetOnReturnFunctionKey_Lcom_lorbetix_bbdevice_BBDeviceController_FunctionKey_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnFunctionKey (global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey p0);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnInjectSessionKeyResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnInjectSessionKeyResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnInjectSessionKeyResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnNfcDataExchangeResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnNfcDataExchangeResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnNfcDataExchangeResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// NfcDetectCardResult, then a Hashtable that may be null.
			/// </summary>
			[Register ("onReturnNfcDetectCardResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;Ljava/util/Hashtable;)V", "GetOnReturnNfcDetectCardResult_Lcom_lorbetix_bbdevice_BBDeviceController_NfcDetectCardResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnNfcDetectCardResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// PhoneEntryResult is declared non-null, then a string that may be null.
			/// </summary>
			[Register ("onReturnPhoneNumber", "(Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;Ljava/lang/String;)V", "GetOnReturnPhoneNumber_Lcom_lorbetix_bbdevice_BBDeviceController_PhoneEntryResult_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnPhoneNumber (global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult p0, string? p1);

			/// <summary>
			/// PinEntryResult is annotated nullable, unlike most other result types here, such as
			/// PhoneEntryResult above.
			/// </summary>
			[Register ("onReturnPinEntryResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;Ljava/util/Hashtable;)V", "GetOnReturnPinEntryResult_Lcom_lorbetix_bbdevice_BBDeviceController_PinEntryResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnPinEntryResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult? p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnPowerOffIccResult", "(Z)V", "GetOnReturnPowerOffIccResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnPowerOffIccResult (bool p0);

			/// <summary>
			/// (ZLjava/lang/String;Ljava/lang/String;I)V traces to bool p0, string p1, string p2
			/// and int p3. The handler suffix ZLjava_lang_String_Ljava_lang_String_I spells the
			/// same four in order.
			/// </summary>
			[Register ("onReturnPowerOnIccResult", "(ZLjava/lang/String;Ljava/lang/String;I)V", "GetOnReturnPowerOnIccResult_ZLjava_lang_String_Ljava_lang_String_IHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnPowerOnIccResult (bool p0, string? p1, string? p2, int p3);

			/// <summary>
			/// PrintResult is declared non-null.
			/// </summary>
			[Register ("onReturnPrintResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;)V", "GetOnReturnPrintResult_Lcom_lorbetix_bbdevice_BBDeviceController_PrintResult_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnPrintResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult p0);

			/// <summary>
			/// A Hashtable only, with no leading boolean, so nothing separate flags the outcome in
			/// the signature.
			/// </summary>
			[Register ("onReturnReadAIDResult", "(Ljava/util/Hashtable;)V", "GetOnReturnReadAIDResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadAIDResult (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnReadDisplaySettingsResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnReadDisplaySettingsResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadDisplaySettingsResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnReadDisplayStringResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnReadDisplayStringResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadDisplayStringResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnReadGprsSettingsResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnReadGprsSettingsResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadGprsSettingsResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A Hashtable only, with no boolean.
			/// </summary>
			[Register ("onReturnReadTerminalSettingResult", "(Ljava/util/Hashtable;)V", "GetOnReturnReadTerminalSettingResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadTerminalSettingResult (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnReadWiFiSettingsResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnReadWiFiSettingsResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReadWiFiSettingsResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnRemoveCAPKResult", "(Z)V", "GetOnReturnRemoveCAPKResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnRemoveCAPKResult (bool p0);

			/// <summary>
			/// Single Java String, which may be null.
			/// </summary>
			[Register ("onReturnReversalData", "(Ljava/lang/String;)V", "GetOnReturnReversalData_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnReversalData (string? p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnSetPinPadButtonsResult", "(Z)V", "GetOnReturnSetPinPadButtonsResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnSetPinPadButtonsResult (bool p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnSetPinPadOrientationResult", "(Z)V", "GetOnReturnSetPinPadOrientationResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnSetPinPadOrientationResult (bool p0);

			/// <summary>
			/// TransactionResult is declared non-null, a compile-time mark with no runtime check.
			/// </summary>
			[Register ("onReturnTransactionResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$TransactionResult;)V", "GetOnReturnTransactionResult_Lcom_lorbetix_bbdevice_BBDeviceController_TransactionResult_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnTransactionResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.TransactionResult p0);

			/// <summary>
			/// A Hashtable only, matching OnReturnReadAIDResult.
			/// </summary>
			[Register ("onReturnUpdateAIDResult", "(Ljava/util/Hashtable;)V", "GetOnReturnUpdateAIDResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateAIDResult (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// One Java boolean.
			/// </summary>
			[Register ("onReturnUpdateCAPKResult", "(Z)V", "GetOnReturnUpdateCAPKResult_ZHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateCAPKResult (bool p0);

			/// <summary>
			/// (D)V is a Java double, with the same shape as OnAudioAutoConfigProgressUpdate.
			/// </summary>
			[Register ("onReturnUpdateDisplaySettingsProgress", "(D)V", "GetOnReturnUpdateDisplaySettingsProgress_DHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateDisplaySettingsProgress (double p0);

			/// <summary>
			/// A bool then a string that may be null.
			/// </summary>
			[Register ("onReturnUpdateDisplaySettingsResult", "(ZLjava/lang/String;)V", "GetOnReturnUpdateDisplaySettingsResult_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateDisplaySettingsResult (bool p0, string? p1);

			/// <summary>
			/// A bool then a string that may be null.
			/// </summary>
			[Register ("onReturnUpdateDisplayStringResult", "(ZLjava/lang/String;)V", "GetOnReturnUpdateDisplayStringResult_ZLjava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateDisplayStringResult (bool p0, string? p1);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnUpdateGprsSettingsResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnUpdateGprsSettingsResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateGprsSettingsResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// The Java name onReturnUpdateTerminalSettingResult differs from the one below by a
			/// single s, and it takes TerminalSettingStatus rather than a Hashtable. Each Register
			/// string must keep its exact spelling.
			/// </summary>
			[Register ("onReturnUpdateTerminalSettingResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;)V", "GetOnReturnUpdateTerminalSettingResult_Lcom_lorbetix_bbdevice_BBDeviceController_TerminalSettingStatus_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateTerminalSettingResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus p0);

			/// <summary>
			/// onReturnUpdateTerminalSettingsResult, with the plural, takes a Hashtable and is a
			/// separate Java method from the singular form above.
			/// </summary>
			[Register ("onReturnUpdateTerminalSettingsResult", "(Ljava/util/Hashtable;)V", "GetOnReturnUpdateTerminalSettingsResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateTerminalSettingsResult (global::Java.Util.Hashtable? p0);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnUpdateWiFiSettingsResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnUpdateWiFiSettingsResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnUpdateWiFiSettingsResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// VASResult is declared non-null, then a Hashtable that may be null.
			/// </summary>
			[Register ("onReturnVasResult", "(Lcom/lorbetix/bbdevice/BBDeviceController$VASResult;Ljava/util/Hashtable;)V", "GetOnReturnVasResult_Lcom_lorbetix_bbdevice_BBDeviceController_VASResult_Ljava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnVasResult (global::Com.Lorbetix.Bbdevice.BBDeviceController.VASResult p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable.
			/// </summary>
			[Register ("onReturnVirtuCryptPEDICommandResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnVirtuCryptPEDICommandResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnVirtuCryptPEDICommandResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// A bool then a Hashtable. It is distinguished from the PEDI variant only by its Java
			/// name.
			/// </summary>
			[Register ("onReturnVirtuCryptPEDKCommandResult", "(ZLjava/util/Hashtable;)V", "GetOnReturnVirtuCryptPEDKCommandResult_ZLjava_util_Hashtable_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnReturnVirtuCryptPEDKCommandResult (bool p0, global::Java.Util.Hashtable? p1);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onSerialConnected", "()V", "GetOnSerialConnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnSerialConnected ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onSerialDisconnected", "()V", "GetOnSerialDisconnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnSerialDisconnected ();

			/// <summary>
			/// The nested SessionError type and a string, both annotated as possibly null, in the
			/// same shape as OnError.
			/// </summary>
			[Register ("onSessionError", "(Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;Ljava/lang/String;)V", "GetOnSessionError_Lcom_lorbetix_bbdevice_BBDeviceController_SessionError_Ljava_lang_String_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnSessionError (global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError? p0, string? p1);

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onSessionInitialized", "()V", "GetOnSessionInitializedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnSessionInitialized ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onUsbConnected", "()V", "GetOnUsbConnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnUsbConnected ();

			/// <summary>
			/// No arguments.
			/// </summary>
			[Register ("onUsbDisconnected", "()V", "GetOnUsbDisconnectedHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnUsbDisconnected ();

			/// <summary>
			/// CheckCardMode is declared non-null, a compile-time annotation only.
			/// </summary>
			[Register ("onWaitingForCard", "(Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;)V", "GetOnWaitingForCard_Lcom_lorbetix_bbdevice_BBDeviceController_CheckCardMode_Handler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnWaitingForCard (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode p0);

			/// <summary>
			/// No arguments. Its handler resolves like every other, through the invoker type named
			/// in the connector.
			/// </summary>
			[Register ("onWaitingReprintOrPrintNext", "()V", "GetOnWaitingReprintOrPrintNextHandler:Com.Lorbetix.Bbdevice.BBDeviceController/IBBDeviceControllerListenerInvoker, CALNOREN.Card.Reader.LORBETIX.Android")]
			void OnWaitingReprintOrPrintNext ();
		}
	}
}
