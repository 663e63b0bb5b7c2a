/*
 * Exposes seven Java enums nested in the Java class com/lorbetix/bbdevice/BBDeviceController to C#
 * through JNI, with one sealed managed class per enum. Enum constants appear as static properties.
 * Each property reads the Java static field on every access and wraps the returned reference in a
 * managed peer. ValueOf and Values call the enum's static Java valueOf and values methods, and
 * Value calls the instance getValue method. Within each class, one static JniPeerMembers object
 * keyed by the Java class name is the only shared state; every field and method is found through
 * it by a name-plus-signature string. No call order is needed, because that object is set before
 * any member first reads it and each access is an independent JNI round trip.
 */
using System;

namespace Com.Lorbetix.Bbdevice {

	/// <java-name>
	/// com/lorbetix/bbdevice/BBDeviceController
	/// </java-name>
	public partial class BBDeviceController : global::Java.Lang.Object {
		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$OtherAmountOption
		/// </java-name>
		public sealed partial class OtherAmountOption : global::Java.Lang.Enum {
			/// <summary>
			/// Binds this managed type to the Java enum by its JNI class name. ValueOf and Values
			/// below find their static Java methods through this table, so the name must match the
			/// Java class exactly or those lookups fail at run time.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$OtherAmountOption", typeof (OtherAmountOption));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.OtherAmountOption']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption ValueOf (string name)
			{
				// valueOf takes a java.lang.String, so the managed name is first turned into a
				// Java string local reference. The finally block below releases it.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				// The try begins only after the Java string exists, so the finally block never
				// deletes a reference that was not created.
				try {
					// One stack-allocated JNI argument slot is enough for the single String
					// parameter. It lives only for the duration of this call and needs no freeing.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Passes the Java string handle itself, not the managed string, because JNI
					// calls take references.
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Looks up and calls the static valueOf by its name-plus-signature key. Java's
					// Enum.valueOf matches constant names exactly and case-sensitively, so an
					// unmatched name raises a Java exception here and never returns null.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;", __args);
					// TransferLocalRef hands the returned local reference to the managed peer,
					// which then becomes responsible for releasing it, so this method does not
					// delete it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs on both the success and the exception path, so the Java string created
					// above is released and local references do not accumulate on threads that
					// call this often.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.OtherAmountOption']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption[] Values ()
			{
				// Calls the static values method with no arguments and converts the returned Java
				// array into a managed array of wrappers. TransferLocalRef lets GetArray take over
				// and release the array reference. Java's values returns the constants in
				// declaration order, in a fresh array on each call, so callers may change the
				// returned array without affecting later calls.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult", DoNotGenerateAcw=true)]
		public sealed partial class PhoneEntryResult : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/field[@name='BYPASS']"
			[global::Android.Runtime.Register ("BYPASS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult Bypass {
				// Wraps the Java PhoneEntryResult enum. The five constant properties below, Value,
				// ValueOf and Values all go through the _members table declared further down.
				get {
					// Reads the static BYPASS field by its name-plus-signature key on every
					// access, with no caching here. The local reference is given to the returned
					// peer. Cache the value yourself if it is read in a tight loop.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (_members.StaticFields.GetObjectValue ("BYPASS.Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/field[@name='CANCEL']"
			[global::Android.Runtime.Register ("CANCEL")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult Cancel {
				get {
					// Same pattern as Bypass, for the CANCEL field. A fresh JNI field read happens
					// on each get.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/field[@name='ENTERED']"
			[global::Android.Runtime.Register ("ENTERED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult Entered {
				get {
					// Reads the ENTERED field. The string before the dot must equal the Java field
					// name, and the part after it must equal the field's type signature.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (_members.StaticFields.GetObjectValue ("ENTERED.Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/field[@name='TIMEOUT']"
			[global::Android.Runtime.Register ("TIMEOUT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult Timeout {
				get {
					// Reads the TIMEOUT field, and the returned peer owns the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/field[@name='WRONG_LENGTH']"
			[global::Android.Runtime.Register ("WRONG_LENGTH")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult WrongLength {
				get {
					// Reads the WRONG_LENGTH field. The managed name WrongLength differs from the
					// Java name, so only this key string ties the property to the Java field.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (_members.StaticFields.GetObjectValue ("WRONG_LENGTH.Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI class handle of the Java enum, taken from the shared _members table instead
			/// of a new class lookup, for internal code that needs the jclass.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The single lookup table for this enum: every constant property, Value, ValueOf,
			/// Values and the overrides below resolve through it. It is declared after the
			/// properties that use it, but as a static readonly field it is set before any of them
			/// first reads it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult", typeof (PhoneEntryResult));

			/// <summary>
			/// These three attributes affect only tooling. They silence the IDE1006 naming rule and
			/// hide the member from debugger views and code completion, without changing run-time
			/// behavior.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns this enum's own table, so the inherited Java.Lang.Object machinery
				// resolves instance calls such as getValue against this Java class.
				get { return _members; }
			}

			/// <summary>
			/// Same tooling-only attributes as above. They leave behavior unchanged.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Gives the base binding this enum's Java class handle as its reference class. It
				// comes from the same table as ThresholdType, so the two always describe the same
				// class pair.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Tooling-only attributes again. They hide ThresholdType from debuggers and editors.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed counterpart of ThresholdClass, read from _members so that it cannot
				// drift from the Java class named there.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when GetObject wraps an existing Java instance. The transfer argument tells the
			/// base class whether to take over the reference. The constructor is internal, so
			/// outside code obtains constants only through the static properties, ValueOf or
			/// Values.
			/// </summary>
			internal PhoneEntryResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Register ties this getter to the Java getValue method with JNI signature ()I,
				// meaning no arguments and a Java int result.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					// Lookup key for the members table. It must be the method name, a dot and the
					// signature, exactly as Java declares them.
					const string __id = "getValue.()I";
					// Calls getValue on the Java object behind this wrapper, dispatched on that
					// object's own class, and returns the int it produces. This wrapper does not
					// interpret the number.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult ValueOf (string name)
			{
				// Creates the Java string that valueOf expects. The finally block below deletes it
				// whether or not the call succeeds.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					// A single stack slot holds the one String argument for the duration of the
					// call.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Invokes the static valueOf with the key naming PhoneEntryResult as the
					// return type. Java's Enum.valueOf throws for names that match no constant,
					// and that exception reaches the managed caller.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;", __args);
					// The new peer takes ownership of the returned local reference, so nothing
					// here deletes it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument string on every path, including when valueOf throws
					// for an unknown name.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PhoneEntryResult']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult[] Values ()
			{
				// Returns every PhoneEntryResult constant as a managed array, in Java declaration
				// order. Each call asks Java again and gets a new array. GetArray takes ownership
				// of the returned Java array reference.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PhoneEntryResult;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PhoneEntryResult));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation", DoNotGenerateAcw=true)]
		public sealed partial class PinEntryOrientation : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/field[@name='ROTATION_0']"
			[global::Android.Runtime.Register ("ROTATION_0")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation Rotation0 {
				// Wraps the Java PinEntryOrientation enum. Its four constant properties, Value,
				// ValueOf and Values resolve through the _members table below.
				get {
					// Reads the ROTATION_0 field on each get and returns a peer that owns the
					// local reference. The managed name Rotation0 maps to it only through this
					// key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation> (_members.StaticFields.GetObjectValue ("ROTATION_0.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/field[@name='ROTATION_180']"
			[global::Android.Runtime.Register ("ROTATION_180")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation Rotation180 {
				get {
					// Reads the ROTATION_180 field. Note that the properties appear in the order
					// 0, 180, 270, 90, which says nothing about the Java declaration order that
					// Values reports.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation> (_members.StaticFields.GetObjectValue ("ROTATION_180.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/field[@name='ROTATION_270']"
			[global::Android.Runtime.Register ("ROTATION_270")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation Rotation270 {
				get {
					// Reads the ROTATION_270 field. The string after the dot is the field's type
					// signature and must match Java.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation> (_members.StaticFields.GetObjectValue ("ROTATION_270.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/field[@name='ROTATION_90']"
			[global::Android.Runtime.Register ("ROTATION_90")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation Rotation90 {
				get {
					// Reads the ROTATION_90 field. Like the others, it performs one JNI static
					// field read per access.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation> (_members.StaticFields.GetObjectValue ("ROTATION_90.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle for PinEntryOrientation, reused from _members without a new lookup.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Shared lookup table for PinEntryOrientation. Renaming the Java class breaks every
			/// member of this wrapper at run time rather than at compile time.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation", typeof (PinEntryOrientation));

			/// <summary>
			/// Tooling-only attributes that suppress IDE1006 and hide the member from debuggers and
			/// code completion.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Hands the base class this enum's table, so inherited instance calls bind to
				// PinEntryOrientation.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Java class handle that the base binding uses as its reference class, kept
				// consistent with ThresholdType by sharing _members.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with ThresholdClass, taken from the same table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference. GetObject calls this constructor, and transfer
			/// decides whether the peer takes over the reference.
			/// </summary>
			internal PinEntryOrientation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Calls Java getValue, signature ()I, on this constant and returns its int
					// unchanged. What the number means is defined on the Java side.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation ValueOf (string name)
			{
				// Turns the managed name into a Java string local reference, which is released in
				// the finally block.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Calls the static valueOf. For example, ValueOf("ROTATION_90") yields the
					// same Java constant that Rotation90 reads. ValueOf("Rotation90") matches
					// nothing, because Java compares names exactly, so Java throws.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string on both the success and the failure path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryOrientation']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation[] Values ()
			{
				// Lists all PinEntryOrientation constants in Java declaration order as a newly
				// built managed array, with ownership of the Java array reference passed to
				// GetArray.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryOrientation;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryOrientation));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PinEntryResult
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PinEntryResult", DoNotGenerateAcw=true)]
		public sealed partial class PinEntryResult : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='BYPASS']"
			[global::Android.Runtime.Register ("BYPASS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult Bypass {
				// Wraps the Java PinEntryResult enum, which has seven constants. The constant
				// properties, Value, ValueOf and Values share the _members table below.
				get {
					// Reads the BYPASS field of PinEntryResult. This is a different Java class
					// from PhoneEntryResult.BYPASS, so the two wrappers are not interchangeable
					// even though both are named Bypass.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("BYPASS.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='CANCEL']"
			[global::Android.Runtime.Register ("CANCEL")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult Cancel {
				get {
					// Reads the CANCEL field. There is a JNI round trip on every get and no
					// caching.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='ENTERED']"
			[global::Android.Runtime.Register ("ENTERED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult Entered {
				get {
					// Reads the ENTERED field, and the returned peer owns the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("ENTERED.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='ICC_REMOVED']"
			[global::Android.Runtime.Register ("ICC_REMOVED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult IccRemoved {
				get {
					// Reads the ICC_REMOVED field. The managed name IccRemoved is linked to it
					// only by this key string.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("ICC_REMOVED.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='INCORRECT_PIN']"
			[global::Android.Runtime.Register ("INCORRECT_PIN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult IncorrectPin {
				get {
					// Reads the INCORRECT_PIN field by its name-plus-signature key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("INCORRECT_PIN.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='TIMEOUT']"
			[global::Android.Runtime.Register ("TIMEOUT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult Timeout {
				get {
					// Reads the TIMEOUT field of PinEntryResult, not the one of PhoneEntryResult,
					// because the signature names this class.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/field[@name='WRONG_PIN_LENGTH']"
			[global::Android.Runtime.Register ("WRONG_PIN_LENGTH")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult WrongPinLength {
				get {
					// Reads the WRONG_PIN_LENGTH field. Its managed name is WrongPinLength,
					// whereas the PhoneEntryResult counterpart uses WRONG_LENGTH.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (_members.StaticFields.GetObjectValue ("WRONG_PIN_LENGTH.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					// JNI class handle for PinEntryResult, reused from _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Single lookup table for PinEntryResult. Its class name and each key string must
			/// agree with the Java class for lookups to succeed.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PinEntryResult", typeof (PinEntryResult));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns this enum's table to the base class so that inherited instance calls
				// resolve here.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reference Java class handle for the base binding, drawn from the same table as
				// ThresholdType.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type matching ThresholdClass, read from _members so that the pair stays
				// consistent.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Constructor that GetObject uses to wrap an existing reference. It is internal, so
			/// constants come only from the static members.
			/// </summary>
			internal PinEntryResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Invokes Java getValue, signature ()I, on this constant and returns the int
					// as is.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult ValueOf (string name)
			{
				// Builds the Java string argument for valueOf. It is deleted in the finally block.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Calls the static valueOf with the single string argument. A name with no
					// matching constant makes Java throw rather than return null.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;", __args);
					// For example, ValueOf("TIMEOUT") returns the same Java constant that the
					// Timeout property reads, while ValueOf("Timeout") throws, because Java
					// matches names case-sensitively. The peer takes ownership of the returned
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument string whether valueOf returned or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntryResult']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult[] Values ()
			{
				// Returns all seven PinEntryResult constants in Java declaration order as a newly
				// built managed array. GetArray takes over the Java array reference.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntryResult;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntryResult));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PinEntrySource
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PinEntrySource", DoNotGenerateAcw=true)]
		public sealed partial class PinEntrySource : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/field[@name='KEYPAD']"
			[global::Android.Runtime.Register ("KEYPAD")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource Keypad {
				// Wraps the Java PinEntrySource enum. Its three constant properties and the
				// methods below resolve through _members.
				get {
					// Reads the KEYPAD field on each access and returns a peer owning the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource> (_members.StaticFields.GetObjectValue ("KEYPAD.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/field[@name='PHONE']"
			[global::Android.Runtime.Register ("PHONE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource Phone {
				get {
					// Reads the PHONE field by its name-plus-signature key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource> (_members.StaticFields.GetObjectValue ("PHONE.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/field[@name='SMARTPOS']"
			[global::Android.Runtime.Register ("SMARTPOS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource Smartpos {
				get {
					// Reads the SMARTPOS field. The managed name is Smartpos, linked to Java only
					// through this key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource> (_members.StaticFields.GetObjectValue ("SMARTPOS.Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					// JNI class handle for PinEntrySource, taken from _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Shared lookup table for PinEntrySource, keyed by the exact Java class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PinEntrySource", typeof (PinEntrySource));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Supplies this enum's table to the base class for inherited instance calls.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Java class handle used as the base binding's reference class. It shares its
				// source with ThresholdType.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with ThresholdClass, from the same table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference when GetObject needs a peer. The transfer argument
			/// decides reference ownership.
			/// </summary>
			internal PinEntrySource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Calls Java getValue on this constant and returns the resulting int
					// unchanged.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource ValueOf (string name)
			{
				// Turns the managed name into the Java string that valueOf needs. The finally
				// block frees it.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Calls the static valueOf. ValueOf("KEYPAD") gives the constant that Keypad
					// reads, and any name outside the three Java constants makes Java throw.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string on every exit path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PinEntrySource']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource[] Values ()
			{
				// Returns every PinEntrySource constant in Java declaration order as a newly built
				// managed array, with the array reference owned by GetArray.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PinEntrySource;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PinEntrySource));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PowerSource
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PowerSource", DoNotGenerateAcw=true)]
		public sealed partial class PowerSource : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PowerSource']/field[@name='USB']"
			[global::Android.Runtime.Register ("USB")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource Usb {
				// Wraps the Java PowerSource enum. Its two constant properties and the methods
				// below share _members.
				get {
					// Reads the USB field on each get. The managed name Usb maps to it only
					// through this key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource> (_members.StaticFields.GetObjectValue ("USB.Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PowerSource']/field[@name='WIRELESS']"
			[global::Android.Runtime.Register ("WIRELESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource Wireless {
				get {
					// Reads the WIRELESS field and returns a peer that owns the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource> (_members.StaticFields.GetObjectValue ("WIRELESS.Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					// JNI class handle for PowerSource, reused from _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Single lookup table for PowerSource. Every member below finds its Java field or
			/// method through it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PowerSource", typeof (PowerSource));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns this enum's table so that inherited instance calls such as getValue bind
				// to PowerSource.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reference Java class handle for the base binding, kept in step with
				// ThresholdType by sharing _members.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Required to keep source code working after change to Mono for Android 7.1")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type matching ThresholdClass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference for GetObject. Outside code cannot call it because
			/// it is internal.
			/// </summary>
			internal PowerSource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PowerSource']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Invokes Java getValue, signature ()I, and returns its int without
					// interpreting it.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PowerSource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource ValueOf (string name)
			{
				// Creates the Java string argument. It is released in the finally block on both
				// paths.
				global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
					// Calls the static valueOf on PowerSource. With only USB and WIRELESS exposed
					// here, ValueOf("USB") returns the constant that Usb reads, and a lowercase
					// "usb" makes Java throw.
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;", __args);
					// The peer takes ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string whether or not valueOf threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PowerSource']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource[] Values ()
			{
				// Returns the PowerSource constants in Java declaration order as a newly built
				// managed array. GetArray takes ownership of the Java array reference.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PowerSource;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PowerSource));
			}
		}

		/// <java-name>
		/// com/lorbetix/bbdevice/BBDeviceController$PrintResult
		/// </java-name>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$PrintResult", DoNotGenerateAcw=true)]
		public sealed partial class PrintResult : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/field[@name='NO_PAPER_OR_COVER_OPENED']"
			[global::Android.Runtime.Register ("NO_PAPER_OR_COVER_OPENED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult NoPaperOrCoverOpened {
				// Wraps the Java PrintResult enum. Each constant property reads its static field
				// through _members on every access.
				get {
					// Reads the NO_PAPER_OR_COVER_OPENED field. The managed name
					// NoPaperOrCoverOpened is tied to it only by this key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (_members.StaticFields.GetObjectValue ("NO_PAPER_OR_COVER_OPENED.Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/field[@name='OVERHEAT']"
			[global::Android.Runtime.Register ("OVERHEAT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult Overheat {
				get {
					// Reads the OVERHEAT field and returns a peer that owns the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (_members.StaticFields.GetObjectValue ("OVERHEAT.Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/field[@name='PRINTER_ERROR']"
			[global::Android.Runtime.Register ("PRINTER_ERROR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult PrinterError {
				get {
					// Reads the PRINTER_ERROR field by its name-plus-signature key.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (_members.StaticFields.GetObjectValue ("PRINTER_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/field[@name='SUCCESS']"
			[global::Android.Runtime.Register ("SUCCESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult Success {
				get {
					// Reads the SUCCESS field. Like the others, it performs a fresh JNI read on
					// every get.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/field[@name='WRONG_PRINTER_COMMAND']"
			[global::Android.Runtime.Register ("WRONG_PRINTER_COMMAND")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult WrongPrinterCommand {
				get {
					// Reads the WRONG_PRINTER_COMMAND field. The key's signature names PrintResult
					// as the field type.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (_members.StaticFields.GetObjectValue ("WRONG_PRINTER_COMMAND.Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI class handle for PrintResult, taken from the class's members table instead
			/// of a new lookup.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// Returns the handle held by _members, so repeated reads reuse the same class
					// reference.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
		}
	}
}
