/*
 * Binds Java enum types nested in com.lorbetix.bbdevice.BBDeviceController to managed classes
 * deriving from Java.Lang.Enum, so C# code can read the Java constants and look them up by name.
 * Each constant property, ValueOf and Values call crosses JNI through the class's static
 * JniPeerMembers table. That table finds Java members by a "name.signature" key, and each call
 * wraps the returned Java local reference in a managed peer. Each property read fetches the Java
 * static field again rather than keeping a managed copy. The internal (IntPtr, JniHandleOwnership)
 * constructors and the threshold overrides are the hooks the Xamarin.Android runtime uses to
 * create these peers and dispatch calls on them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']"
	[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController", DoNotGenerateAcw=true)]
	public partial class BBDeviceController : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CardScheme']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$CardScheme", DoNotGenerateAcw=true)]
		public sealed partial class CardScheme : global::Java.Lang.Enum {
			/// <summary>
			/// Peer-member table for the Java class named by this JNI path; ValueOf and Values
			/// resolve their Java methods through it using their "name.signature" keys. It is
			/// static, so every CardScheme call shares one table, and it is built when the type is
			/// first initialized.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$CardScheme", typeof (CardScheme));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CardScheme']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CardScheme;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CardScheme ValueOf (string name)
			{
				// Converts the managed name into a new Java string local reference, which the
				// finally block below deletes whether or not the Java call throws.
				var native_name = JNIEnv.NewString (name);
				// Key made of the Java method name and its JNI signature: one String parameter,
				// returning the CardScheme enum. If this text does not match the Java side, the
				// method lookup fails at run time, not at build time.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CardScheme;";
				try {
					// One-slot argument buffer on the stack, which is why the method is marked
					// unsafe; it lives only for this call and matches the single String parameter
					// in the signature.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the static Java valueOf, which matches the exact constant name, case
					// included, and throws when no constant matches; that exception surfaces to
					// the caller here, after the finally block has run.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// TransferLocalRef hands the returned local reference to GetObject, which
					// wraps it as a CardScheme peer and releases the reference, so the caller has
					// nothing left to delete.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string on every path. JNI local references are a limited
					// per-frame resource, and without this line repeated calls on a long-running
					// attached thread would keep adding entries.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CardScheme']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$CardScheme;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CardScheme[] Values ()
			{
				// JNI signature with no parameters that returns an array of CardScheme; the null
				// argument pointer on the next line matches the empty parameter list.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$CardScheme;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed CardScheme[] of peers and
				// releases the array's local reference. Java's values() already returns a fresh
				// copy, so changing the returned array never alters the enum itself.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.CardScheme[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.CardScheme));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$CheckCardMode", DoNotGenerateAcw=true)]
		public sealed partial class CheckCardMode : global::Java.Lang.Enum {
			/// <summary>
			/// Same kind of table as CardScheme's, but bound to the CheckCardMode Java class; the
			/// constant properties below read its static fields through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$CheckCardMode", typeof (CheckCardMode));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='INSERT']"
			[Register ("INSERT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode Insert {
				// Each read goes to Java. GetObjectValue fetches the static field INSERT as a
				// local reference, and GetObject wraps it and takes over that reference through
				// TransferLocalRef. Reading the property inside a loop therefore costs one JNI
				// field access per pass, so keep the result in a local when it is used repeatedly.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("INSERT.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='INSERT_OR_TAP']"
			[Register ("INSERT_OR_TAP")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode InsertOrTap {
				// The field key pairs the Java constant name INSERT_OR_TAP with its type
				// descriptor. InsertOrTap is only the managed spelling, so ValueOf must be given
				// "INSERT_OR_TAP", not "InsertOrTap".
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("INSERT_OR_TAP.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='MANUAL_PAN_ENTRY']"
			[Register ("MANUAL_PAN_ENTRY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode ManualPanEntry {
				// Reads MANUAL_PAN_ENTRY from the CheckCardMode class. CheckCardResult declares a
				// constant with the same Java name, but the two are separate objects of different
				// types and cannot be used in place of each other.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("MANUAL_PAN_ENTRY.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='QR_CODE']"
			[Register ("QR_CODE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode QrCode {
				// Reads the QR_CODE field through _members.StaticFields; a renamed or removed Java
				// field shows up only when this getter runs.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("QR_CODE.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='SWIPE']"
			[Register ("SWIPE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode Swipe {
				// Returns the SWIPE constant. The descriptor after the dot must name this nested
				// class with a $ separator, which is how JNI spells inner classes.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("SWIPE.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='SWIPE_OR_INSERT']"
			[Register ("SWIPE_OR_INSERT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode SwipeOrInsert {
				// Returns SWIPE_OR_INSERT through the same fetch-and-wrap path as Insert.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("SWIPE_OR_INSERT.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='SWIPE_OR_INSERT_OR_TAP']"
			[Register ("SWIPE_OR_INSERT_OR_TAP")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode SwipeOrInsertOrTap {
				// Returns SWIPE_OR_INSERT_OR_TAP. Its int comes from the Value property below,
				// which asks Java's getValue; it does not follow from the order of these
				// properties.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("SWIPE_OR_INSERT_OR_TAP.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='SWIPE_OR_TAP']"
			[Register ("SWIPE_OR_TAP")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode SwipeOrTap {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("SWIPE_OR_TAP.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/field[@name='TAP']"
			[Register ("TAP")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode Tap {
				// Returns TAP, the last CheckCardMode constant property; the members after it are
				// JNI plumbing for the runtime.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (_members.StaticFields.GetObjectValue ("TAP.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw JNI handle of the CheckCardMode Java class, taken from the peer table's class
			/// reference. The table owns this handle, so code in this assembly may pass it to JNI
			/// but must not delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the Java.Lang.Object base route member access for this peer through _members;
			/// the two attributes hide it from the debugger and from IntelliSense.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle that the Java.Lang.Object base compares against when choosing how to
			/// dispatch calls on this peer; it comes from the same _members table as every other
			/// member here.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass; taking the peer type from _members keeps both
			/// values describing the same Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime calls this to wrap an existing Java reference, for example from
			/// GetObject in the getters above, and transfer says whether the peer takes ownership
			/// of javaReference. Because it is internal, user code cannot create new enum values;
			/// instances come only from Java.
			/// </summary>
			internal CheckCardMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Maps this getter to the Java method getValue with signature ()I, meaning no
				// arguments and an int result.
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						// Invokes getValue on this instance's Java object with no arguments,
						// passed as a null argument pointer, and returns Java's int unchanged.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode ValueOf (string name)
			{
				// Same shape as CardScheme.ValueOf. For example, ValueOf("TAP") returns the
				// constant also exposed as Tap, while ValueOf("Tap") throws from Java because enum
				// names are case-sensitive.
				var native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when valueOf throws, so a bad name does not leak the Java string.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode[] Values ()
			{
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Returns every CheckCardMode constant that Java declares, in Java declaration
				// order, which can differ from the order of the properties in this class.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardMode));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$CheckCardResult", DoNotGenerateAcw=true)]
		public sealed partial class CheckCardResult : global::Java.Lang.Enum {
			/// <summary>
			/// Peer table for the CheckCardResult Java class; it backs both the constants and the
			/// getValue, valueOf and values calls below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$CheckCardResult", typeof (CheckCardResult));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='BAD_SWIPE']"
			[Register ("BAD_SWIPE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult BadSwipe {
				// Returns BAD_SWIPE. Like each constant property here, it reads the Java static
				// field again on every call instead of keeping a managed field.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("BAD_SWIPE.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='CARD_NOT_SUPPORTED']"
			[Register ("CARD_NOT_SUPPORTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult CardNotSupported {
				// Returns CARD_NOT_SUPPORTED, wrapped with TransferLocalRef so the read leaves no
				// local reference behind.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("CARD_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='INSERTED_CARD']"
			[Register ("INSERTED_CARD")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult InsertedCard {
				// Returns INSERTED_CARD through the shared _members table.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("INSERTED_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='MAG_HEAD_FAIL']"
			[Register ("MAG_HEAD_FAIL")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult MagHeadFail {
				// Returns MAG_HEAD_FAIL; the key string must match the Java field name and
				// descriptor exactly.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("MAG_HEAD_FAIL.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='MANUAL_PAN_ENTRY']"
			[Register ("MANUAL_PAN_ENTRY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult ManualPanEntry {
				// Returns the CheckCardResult MANUAL_PAN_ENTRY, not the CheckCardMode constant of
				// the same name; the type descriptor in the field key selects this enum.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("MANUAL_PAN_ENTRY.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='MSR']"
			[Register ("MSR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult Msr {
				// Returns the constant whose Java name is MSR; the managed name keeps those
				// letters with only the first one capitalized.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("MSR.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='NOT_ICC']"
			[Register ("NOT_ICC")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult NotIcc {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("NOT_ICC.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='NO_CARD']"
			[Register ("NO_CARD")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult NoCard {
				// Returns NO_CARD, which is an ordinary enum object and not a C# null.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("NO_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='TAP_CARD_DETECTED']"
			[Register ("TAP_CARD_DETECTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult TapCardDetected {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("TAP_CARD_DETECTED.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/field[@name='USE_ICC_CARD']"
			[Register ("USE_ICC_CARD")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult UseIccCard {
				// Returns USE_ICC_CARD, the last CheckCardResult constant property;
				// ValueOf("USE_ICC_CARD") yields the same Java constant.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (_members.StaticFields.GetObjectValue ("USE_ICC_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw class handle for CheckCardResult, owned by _members; callers in this assembly
			/// may pass it to JNI but must not free it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands this class's table to the base, so instance calls such as getValue resolve
			/// against CheckCardResult.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// First half of the dispatch threshold pair the base class uses, also drawn from
			/// _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type that matches ThresholdClass, taken from the same table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor for the runtime; it is internal, so CheckCardResult values come
			/// only from Java.
			/// </summary>
			internal CheckCardResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						// Virtual JNI call to getValue on this peer; an exception thrown on the
						// Java side reaches the caller of Value.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult ValueOf (string name)
			{
				// Converts name for the Java valueOf call; for example, ValueOf("NO_CARD") returns
				// the constant exposed as NoCard.
				var native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string on both the success path and the exception path.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='CheckCardResult']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult[] Values ()
			{
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$CheckCardResult;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java values() array into a new managed array whose Length equals the
				// number of constants Java declares for CheckCardResult.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.CheckCardResult));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$ConnectionMode", DoNotGenerateAcw=true)]
		public sealed partial class ConnectionMode : global::Java.Lang.Enum {
			/// <summary>
			/// Peer table for the ConnectionMode Java class; the members below share it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$ConnectionMode", typeof (ConnectionMode));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/field[@name='AUDIO']"
			[Register ("AUDIO")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode Audio {
				// Returns AUDIO by reading the Java static field and wrapping the local reference
				// that read produces.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (_members.StaticFields.GetObjectValue ("AUDIO.Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/field[@name='BLUETOOTH']"
			[Register ("BLUETOOTH")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode Bluetooth {
				// Returns BLUETOOTH through the same per-read JNI field access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (_members.StaticFields.GetObjectValue ("BLUETOOTH.Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode None {
				// Returns the Java constant named NONE. It is an ordinary enum object, not a C#
				// null, so code checking for it must use this constant rather than a null test.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (_members.StaticFields.GetObjectValue ("NONE.Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/field[@name='SERIAL']"
			[Register ("SERIAL")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode Serial {
				// Returns SERIAL; the descriptor after the dot names the ConnectionMode nested
				// class.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (_members.StaticFields.GetObjectValue ("SERIAL.Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/field[@name='USB']"
			[Register ("USB")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode Usb {
				// Returns USB, the last ConnectionMode constant property.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (_members.StaticFields.GetObjectValue ("USB.Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw ConnectionMode class handle; _members owns it, so callers must not delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes the base class's member lookups for this peer to the ConnectionMode table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class half of the dispatch threshold pair, kept in step with ThresholdType by
			/// sharing _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type half of the threshold pair.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor the runtime uses for Java ConnectionMode references; being
			/// internal, it keeps instance creation on the Java side.
			/// </summary>
			internal ConnectionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						// Returns the Java-side int for this connection mode; the binding passes
						// it through without mapping it to any managed enum.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode ValueOf (string name)
			{
				// For example, ValueOf("BLUETOOTH") returns the same Java constant as the
				// Bluetooth property, and the string created here is deleted in the finally block.
				var native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// Wraps the result and takes over its local reference, so only native_name is
					// left for the finally block to release.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ConnectionMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode[] Values ()
			{
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$ConnectionMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Each call builds a new managed array of peers from Java's values(), so callers
				// may keep or change it without affecting other callers.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.ConnectionMode));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$ContactlessStatus", DoNotGenerateAcw=true)]
		public sealed partial class ContactlessStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Peer table for the ContactlessStatus Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$ContactlessStatus", typeof (ContactlessStatus));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='CARD_READ_SUCCESS']"
			[Register ("CARD_READ_SUCCESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus CardReadSuccess {
				get {
					// Returns CARD_READ_SUCCESS through a fresh JNI static-field read.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("CARD_READ_SUCCESS.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='IDLE']"
			[Register ("IDLE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus Idle {
				get {
					// Returns IDLE with the same fetch-and-wrap steps as the other constants.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("IDLE.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='NOT_READY']"
			[Register ("NOT_READY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus NotReady {
				get {
					// Returns NOT_READY; an unknown field name in the key would fail only when
					// this getter runs.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("NOT_READY.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='PROCESSING']"
			[Register ("PROCESSING")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus Processing {
				get {
					// Returns PROCESSING.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("PROCESSING.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='PROCESSING_ERROR_OR_CARD_NOT_REMOVED']"
			[Register ("PROCESSING_ERROR_OR_CARD_NOT_REMOVED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus ProcessingErrorOrCardNotRemoved {
				get {
					// Returns the constant whose Java name is
					// PROCESSING_ERROR_OR_CARD_NOT_REMOVED; the key string must match that long
					// name character for character.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("PROCESSING_ERROR_OR_CARD_NOT_REMOVED.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/field[@name='READY_TO_READ']"
			[Register ("READY_TO_READ")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus ReadyToRead {
				get {
					// Returns READY_TO_READ, the last ContactlessStatus constant property.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (_members.StaticFields.GetObjectValue ("READY_TO_READ.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			internal static IntPtr class_ref {
				get {
					// Raw ContactlessStatus class handle, owned by _members and not to be deleted
					// by callers.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base class at this table for instance member access.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Threshold class handle for dispatch decisions in the base class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Threshold managed type that pairs with the class handle above.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime wrapping constructor; internal, so instances come only from Java.
			/// </summary>
			internal ContactlessStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						// Calls Java getValue on this peer and returns its int as given.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus ValueOf (string name)
			{
				// Java string for the name argument; for example, ValueOf("IDLE") returns the same
				// constant as Idle.
				var native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the Java string even when valueOf throws for a name that matches no
					// constant.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus[] Values ()
			{
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatus;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts Java's values() result into a new managed ContactlessStatus[] and
				// releases the array's local reference.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatus));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatusTone']"
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone", DoNotGenerateAcw=true)]
		public sealed partial class ContactlessStatusTone : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatusTone']/field[@name='ALERT']"
			[Register ("ALERT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatusTone Alert {
				get {
					// Returns ALERT through _members, using the same fetch-and-wrap path as the
					// other enums.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatusTone> (_members.StaticFields.GetObjectValue ("ALERT.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='ContactlessStatusTone']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatusTone Success {
				get {
					// Returns SUCCESS; each read creates a local reference that TransferLocalRef
					// hands off to GetObject to release.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ContactlessStatusTone> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			internal static IntPtr class_ref {
				get {
					// Raw ContactlessStatusTone class handle read from the peer table, which keeps
					// ownership of it.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the base class this type's peer table for member lookups.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Threshold class handle the base class uses when choosing how to dispatch calls
				// on ContactlessStatusTone peers.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
		}
	}
}
