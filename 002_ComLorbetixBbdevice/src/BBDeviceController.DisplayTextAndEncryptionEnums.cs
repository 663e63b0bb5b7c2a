/*
 * Exposes four Java enums nested in BBDeviceController (DisplayText, EmvOption,
 * EncryptionKeySource and EncryptionKeyUsage) to C# as sealed wrapper classes deriving from
 * Java.Lang.Enum. Each constant is a static property that reads the matching Java static field
 * through JNI on every access and wraps the returned reference in a managed peer. Static
 * JniPeerMembers tables turn name-plus-signature strings into JNI field and method lookups. Value,
 * ValueOf and Values forward to the Java getValue, valueOf and values methods. No state is kept
 * besides those tables, and the wrappers have no constructor that creates a Java object: they only
 * wrap references that already exist.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']"
	public partial class BBDeviceController : global::Java.Lang.Object {
		// The following are fields from: com.lorbetix.bbdevice.BBDeviceController.DisplayText
		public sealed partial class DisplayText : global::Java.Lang.Enum {
			/// <summary>
			/// Binds this wrapper to the JNI name of the nested Java class DisplayText inside
			/// BBDeviceController, where the dollar sign marks a nested class. Every field read and
			/// method call below resolves its target through this one table, using the string IDs
			/// passed to it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DisplayText", typeof (DisplayText));

			/// <summary>
			/// Raw JNI class handle of the Java DisplayText class, read from the peer table on each
			/// access. It is internal, so other code in this assembly can reach it but consumers of
			/// the binding cannot.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning the static table here makes the inherited Java.Lang.Object and
			/// Java.Lang.Enum members resolve their JNI calls against DisplayText rather than a
			/// base class. The attributes keep this plumbing out of debugger views and editor
			/// completion lists.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
			/// type this binding corresponds to. Both are read from the same peer table, so they
			/// cannot drift apart.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// This is the managed type recorded when _members was built, which is
			/// typeof(DisplayText).
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference. The transfer value says whether the wrapper takes
			/// over a local or global reference or only borrows it. Code outside this assembly
			/// cannot call it, so DisplayText values reach callers only through the static
			/// properties, ValueOf or Values.
			/// </summary>
			internal DisplayText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The Register name must match the Java field name exactly, because the runtime uses
			/// it to connect this property to CARD_INSERTED. Renaming the C# property is harmless,
			/// but changing this string breaks the link.
			/// </summary>
			[Register ("CARD_INSERTED")]
			public static BBDeviceController.DisplayText CardInserted {
				get {
					// The part before the dot is the Java field name. The rest is its JNI type
					// descriptor: an L, the class path and a semicolon, meaning a reference to an
					// object of class DisplayText.
					const string __id = "CARD_INSERTED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					// GetObjectValue reads the static field through JNI and returns a local
					// reference to the enum constant stored in it. Nothing is cached here, so
					// every read of CardInserted makes a fresh JNI call.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local reference to GetObject, which wraps it in a
					// DisplayText peer and takes over releasing it. That is why this getter
					// deletes nothing itself.
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lookup as CardInserted, but for the CARD_IS_STILL_INSERTED field. A typo in
			/// either the Register name or the __id string is only detected at runtime, when the
			/// field is resolved, and not at compile time.
			/// </summary>
			[Register ("CARD_IS_STILL_INSERTED")]
			public static BBDeviceController.DisplayText CardIsStillInserted {
				get {
					const string __id = "CARD_IS_STILL_INSERTED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The C# name is the Pascal-case form of the Java name, but ValueOf expects the Java
			/// form. For example, ValueOf("CARD_REMOVED") yields this constant, while "CardRemoved"
			/// matches nothing.
			/// </summary>
			[Register ("CARD_REMOVED")]
			public static BBDeviceController.DisplayText CardRemoved {
				get {
					const string __id = "CARD_REMOVED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The CTL_ prefix survives in the property name as Ctl, so CTL_APP_NOT_SUPPORTED
			/// becomes CtlAppNotSupported. The __id string keeps the exact Java spelling.
			/// </summary>
			[Register ("CTL_APP_NOT_SUPPORTED")]
			public static BBDeviceController.DisplayText CtlAppNotSupported {
				get {
					const string __id = "CTL_APP_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CTL_NO_EMV_APPS")]
			public static BBDeviceController.DisplayText CtlNoEmvApps {
				get {
					const string __id = "CTL_NO_EMV_APPS.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// As with every constant here, the descriptor after the dot must name the DisplayText
			/// class. If it named another class, the field lookup would fail even though the field
			/// name was right.
			/// </summary>
			[Register ("CTL_TRANSACTION_LIMIT_EXCEEDED")]
			public static BBDeviceController.DisplayText CtlTransactionLimitExceeded {
				get {
					const string __id = "CTL_TRANSACTION_LIMIT_EXCEEDED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the DECLINED constant. Like the other properties, it yields a wrapper around
			/// the Java singleton, not a managed enum value, so switch statements over C# enum
			/// values cannot be used with it.
			/// </summary>
			[Register ("DECLINED")]
			public static BBDeviceController.DisplayText Declined {
				get {
					const string __id = "DECLINED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each getter re-reads its Java field, so reading EnterAmount twice makes two JNI
			/// calls. Code that reads a constant repeatedly can keep the returned wrapper in a
			/// local variable.
			/// </summary>
			[Register ("ENTER_AMOUNT")]
			public static BBDeviceController.DisplayText EnterAmount {
				get {
					const string __id = "ENTER_AMOUNT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ENTER_PIN through the same table and descriptor pattern. Only the field name
			/// before the dot differs from the neighbouring properties.
			/// </summary>
			[Register ("ENTER_PIN")]
			public static BBDeviceController.DisplayText EnterPin {
				get {
					const string __id = "ENTER_PIN.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FINAL_CONFIRM")]
			public static BBDeviceController.DisplayText FinalConfirm {
				get {
					const string __id = "FINAL_CONFIRM.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INCORRECT_PIN")]
			public static BBDeviceController.DisplayText IncorrectPin {
				get {
					const string __id = "INCORRECT_PIN.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INSERT_CARD")]
			public static BBDeviceController.DisplayText InsertCard {
				get {
					const string __id = "INSERT_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Maps INSERT_OR_SWIPE_CARD to InsertOrSwipeCard. Every underscore-separated word in
			/// the Java name becomes one capitalised word in C#.
			/// </summary>
			[Register ("INSERT_OR_SWIPE_CARD")]
			public static BBDeviceController.DisplayText InsertOrSwipeCard {
				get {
					const string __id = "INSERT_OR_SWIPE_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INSERT_SWIPE_OR_TRY_ANOTHER_CARD")]
			public static BBDeviceController.DisplayText InsertSwipeOrTryAnotherCard {
				get {
					const string __id = "INSERT_SWIPE_OR_TRY_ANOTHER_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INVALID_INPUT")]
			public static BBDeviceController.DisplayText InvalidInput {
				get {
					const string __id = "INVALID_INPUT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("LAST_PIN_TRY")]
			public static BBDeviceController.DisplayText LastPinTry {
				get {
					const string __id = "LAST_PIN_TRY.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads MULTIPLE_CARDS_DETECTED. The JNI local reference it receives is handed
			/// straight to GetObject, so none is left behind once the getter returns.
			/// </summary>
			[Register ("MULTIPLE_CARDS_DETECTED")]
			public static BBDeviceController.DisplayText MultipleCardsDetected {
				get {
					const string __id = "MULTIPLE_CARDS_DETECTED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("NOT_ACCEPTED")]
			public static BBDeviceController.DisplayText NotAccepted {
				get {
					const string __id = "NOT_ACCEPTED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("NOT_ICC_CARD")]
			public static BBDeviceController.DisplayText NotIccCard {
				get {
					const string __id = "NOT_ICC_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// NO_EMV_APPS and CTL_NO_EMV_APPS are separate Java fields and are read as separate
			/// constants.
			/// </summary>
			[Register ("NO_EMV_APPS")]
			public static BBDeviceController.DisplayText NoEmvApps {
				get {
					const string __id = "NO_EMV_APPS.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PIN_OK")]
			public static BBDeviceController.DisplayText PinOk {
				get {
					const string __id = "PIN_OK.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PIN_TRY_LIMIT_EXCEEDED")]
			public static BBDeviceController.DisplayText PinTryLimitExceeded {
				get {
					const string __id = "PIN_TRY_LIMIT_EXCEEDED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads PLEASE_WAIT. If the Java class has no such field, the lookup fails at runtime
			/// and the failure surfaces as an exception from this getter.
			/// </summary>
			[Register ("PLEASE_WAIT")]
			public static BBDeviceController.DisplayText PleaseWait {
				get {
					const string __id = "PLEASE_WAIT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PRESENT_CARD")]
			public static BBDeviceController.DisplayText PresentCard {
				get {
					const string __id = "PRESENT_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PRESENT_CARD_AGAIN")]
			public static BBDeviceController.DisplayText PresentCardAgain {
				get {
					const string __id = "PRESENT_CARD_AGAIN.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PROCESSING")]
			public static BBDeviceController.DisplayText Processing {
				get {
					const string __id = "PROCESSING.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The longest Java name in this enum maps word by word to ReferToYourPaymentDevice.
			/// ValueOf still needs "REFER_TO_YOUR_PAYMENT_DEVICE".
			/// </summary>
			[Register ("REFER_TO_YOUR_PAYMENT_DEVICE")]
			public static BBDeviceController.DisplayText ReferToYourPaymentDevice {
				get {
					const string __id = "REFER_TO_YOUR_PAYMENT_DEVICE.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("REMOVE_CARD")]
			public static BBDeviceController.DisplayText RemoveCard {
				get {
					const string __id = "REMOVE_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SELECT_ACCOUNT")]
			public static BBDeviceController.DisplayText SelectAccount {
				get {
					const string __id = "SELECT_ACCOUNT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHOW_THANK_YOU")]
			public static BBDeviceController.DisplayText ShowThankYou {
				get {
					const string __id = "SHOW_THANK_YOU.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The property is named Timeout and reads the Java field TIMEOUT. It is unrelated to
			/// any timing setting, since it only returns an enum constant.
			/// </summary>
			[Register ("TIMEOUT")]
			public static BBDeviceController.DisplayText Timeout {
				get {
					const string __id = "TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TOO_MANY_TAPS")]
			public static BBDeviceController.DisplayText TooManyTaps {
				get {
					const string __id = "TOO_MANY_TAPS.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TRANSACTION_TERMINATED")]
			public static BBDeviceController.DisplayText TransactionTerminated {
				get {
					const string __id = "TRANSACTION_TERMINATED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TRY_AGAIN")]
			public static BBDeviceController.DisplayText TryAgain {
				get {
					const string __id = "TRY_AGAIN.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the last DisplayText constant exposed as a property. Values returns every
			/// constant the Java enum declares, so it can include entries that have no property
			/// here.
			/// </summary>
			[Register ("USE_MAG_STRIPE")]
			public static BBDeviceController.DisplayText UseMagStripe {
				get {
					const string __id = "USE_MAG_STRIPE.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.DisplayText> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// The ID joins the method name and its JNI signature with a dot, in the same
					// way the field IDs above join a field name and its descriptor.
					const string __id = "getValue.()I";
					
					try {
						// Calls getValue on this object's Java instance with no arguments (null),
						// dispatching virtually. The int is whatever the Java getValue returns. A
						// Java exception thrown there surfaces as a managed exception from this
						// getter.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText ValueOf (string name)
			{
				// Creates a Java string from name as a JNI local reference, to pass as the only
				// argument. The finally block deletes it whether or not valueOf throws, so
				// repeated calls do not pile up local references.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// Allocates one argument slot on the stack, matching the single String
					// parameter in the valueOf descriptor, so the call needs no heap allocation
					// for its arguments.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call to the Java enum's valueOf. The name must match a Java constant
					// exactly, including case. For example, "ENTER_PIN" returns the EnterPin
					// constant, while "EnterPin" makes Java throw IllegalArgumentException, which
					// surfaces here as a managed exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;", __args);
					// Wraps the returned local reference the same way the constant properties do,
					// handing its release to GetObject.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText[] Values ()
			{
				// The descriptor means the method takes no arguments and returns an array (the
				// opening bracket) of DisplayText references.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;";
				try {
					// Java's values() returns a new array holding every constant of the enum, in
					// declaration order.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray builds a new managed DisplayText[] of the same length, wrapping
					// each element, and takes over the local reference to the Java array. Writing
					// into the managed array changes neither the Java enum nor later results of
					// Values.
					return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText));
				} finally {
				}
			}
		}

		// The following are fields from: com.lorbetix.bbdevice.BBDeviceController.EmvOption
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$EmvOption", DoNotGenerateAcw=true)]
		public sealed partial class EmvOption : global::Java.Lang.Enum {
			/// <summary>
			/// Same arrangement as DisplayText, but bound to the nested Java class EmvOption. Its
			/// own table keeps its field and method IDs apart from the other enums.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$EmvOption", typeof (EmvOption));

			internal static IntPtr class_ref {
				// Raw JNI class handle of the Java EmvOption class, internal to this assembly.
				get { return _members.JniPeerType.PeerReference.Handle; }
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
				// Returns typeof(EmvOption), as recorded in the table when it was built.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only wraps existing Java references. EmvOption values come from Start,
			/// StartWithForceOnline, ValueOf or Values.
			/// </summary>
			internal EmvOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Start and StartWithForceOnline are the two EmvOption constants exposed as
			/// properties. Each reads its Java static field on every access.
			/// </summary>
			[Register ("START")]
			public static BBDeviceController.EmvOption Start {
				get {
					// The field name is START. The descriptor names EmvOption, not DisplayText, so
					// each enum's IDs only resolve against their own class.
					const string __id = "START.Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EmvOption> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("START_WITH_FORCE_ONLINE")]
			public static BBDeviceController.EmvOption StartWithForceOnline {
				get {
					// Reads START_WITH_FORCE_ONLINE and wraps it exactly as Start does. For
					// ValueOf, the matching string is "START_WITH_FORCE_ONLINE".
					const string __id = "START_WITH_FORCE_ONLINE.Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EmvOption> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EmvOption']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Same getValue forwarding as DisplayText.Value, but resolved against the
				// EmvOption class. The int comes from EmvOption's own Java implementation.
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					
					try {
						// Calls getValue virtually on this instance with no arguments and returns
						// its int unchanged.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EmvOption']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EmvOption ValueOf (string name)
			{
				// The name becomes a JNI local string that the finally block releases even when
				// Java rejects the name.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java throws for a name that matches no EmvOption constant. For example,
					// "START" succeeds and "Start" fails.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EmvOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EmvOption']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EmvOption[] Values ()
			{
				// Returns every EmvOption constant as a new managed array, in Java declaration
				// order.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$EmvOption;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The managed array is newly built from the Java array on each call, so
					// callers may keep or change it freely.
					return (global::Com.Lorbetix.Bbdevice.BBDeviceController.EmvOption[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.EmvOption));
				} finally {
				}
			}
		}

		// The following are fields from: com.lorbetix.bbdevice.BBDeviceController.EncryptionKeySource
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource", DoNotGenerateAcw=true)]
		public sealed partial class EncryptionKeySource : global::Java.Lang.Enum {
			/// <summary>
			/// Binds this wrapper to the nested Java class EncryptionKeySource, with its own table
			/// of field and method IDs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource", typeof (EncryptionKeySource));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java reference, just like the other enums' handle constructors.
			/// </summary>
			internal EncryptionKeySource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Six EncryptionKeySource constants are exposed as properties. Each reads its Java
			/// static field on every access and wraps the local reference it receives.
			/// </summary>
			[Register ("BOTH")]
			public static BBDeviceController.EncryptionKeySource Both {
				get {
					const string __id = "BOTH.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Digits in the Java name are kept, so BY_DEVICE_16_BYTES_RANDOM_NUMBER becomes
			/// ByDevice16BytesRandomNumber. ValueOf still needs the underscored form.
			/// </summary>
			[Register ("BY_DEVICE_16_BYTES_RANDOM_NUMBER")]
			public static BBDeviceController.EncryptionKeySource ByDevice16BytesRandomNumber {
				get {
					const string __id = "BY_DEVICE_16_BYTES_RANDOM_NUMBER.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Differs from ByDevice16BytesRandomNumber only in the field name before the dot. The
			/// two read distinct Java constants.
			/// </summary>
			[Register ("BY_DEVICE_8_BYTES_RANDOM_NUMBER")]
			public static BBDeviceController.EncryptionKeySource ByDevice8BytesRandomNumber {
				get {
					const string __id = "BY_DEVICE_8_BYTES_RANDOM_NUMBER.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads BY_SERVER_16_BYTES_WORKING_KEY. The descriptor must name EncryptionKeySource
			/// for the lookup to succeed.
			/// </summary>
			[Register ("BY_SERVER_16_BYTES_WORKING_KEY")]
			public static BBDeviceController.EncryptionKeySource ByServer16BytesWorkingKey {
				get {
					const string __id = "BY_SERVER_16_BYTES_WORKING_KEY.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads BY_SERVER_8_BYTES_WORKING_KEY, the counterpart of the 16-byte server constant
			/// above.
			/// </summary>
			[Register ("BY_SERVER_8_BYTES_WORKING_KEY")]
			public static BBDeviceController.EncryptionKeySource ByServer8BytesWorkingKey {
				get {
					const string __id = "BY_SERVER_8_BYTES_WORKING_KEY.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads STORED_IN_DEVICE_16_BYTES_KEY, the last EncryptionKeySource constant exposed
			/// as a property here.
			/// </summary>
			[Register ("STORED_IN_DEVICE_16_BYTES_KEY")]
			public static BBDeviceController.EncryptionKeySource StoredInDevice16BytesKey {
				get {
					const string __id = "STORED_IN_DEVICE_16_BYTES_KEY.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeySource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EncryptionKeySource']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Forwards to the Java getValue of this EncryptionKeySource instance and returns
				// its int as is.
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EncryptionKeySource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeySource ValueOf (string name)
			{
				// The Java string is released in the finally block, so a rejected name does not
				// leave a local reference behind.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's valueOf throws unless the name matches a constant exactly. For
					// example, "BOTH" returns Both.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeySource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.EncryptionKeySource']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeySource[] Values ()
			{
				// Returns all EncryptionKeySource constants in a new managed array, ordered as the
				// Java enum declares them.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeySource;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeySource[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeySource));
				} finally {
				}
			}
		}

		// The following are fields from: com.lorbetix.bbdevice.BBDeviceController.EncryptionKeyUsage
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage", DoNotGenerateAcw=true)]
		public sealed partial class EncryptionKeyUsage : global::Java.Lang.Enum {

			/// <summary>
			/// Exposes the TAK constant as Tak, using the same static-field lookup as the other
			/// enums.
			/// </summary>
			[Register ("TAK")]
			public static BBDeviceController.EncryptionKeyUsage Tak {
				get {
					// Field name TAK with a descriptor naming EncryptionKeyUsage. Both parts must
					// match the Java class exactly.
					const string __id = "TAK.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;";

					// Reads the static field through _members and returns a JNI local reference to
					// the constant.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject wraps the reference in an EncryptionKeyUsage peer and takes over
					// releasing the local reference.
					return global::Java.Lang.Object.GetObject<BBDeviceController.EncryptionKeyUsage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
