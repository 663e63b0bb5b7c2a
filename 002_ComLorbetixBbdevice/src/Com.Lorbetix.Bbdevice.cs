/*
 * Exposes six Java enums nested in a card-device controller class to managed code: Error,
 * FunctionKey, LEDMode, ManualPanEntryType, NfcDetectCardResult and OtherAmountOption. Each
 * wrapper holds a static JniPeerMembers bound to the Java class by its JNI name, and every member
 * call goes through it. Constant properties read a static field over JNI on each access. ValueOf
 * and Values call the enum's static methods. Value calls the instance getter getValue. Each
 * returned local reference is handed to GetObject or GetArray with TransferLocalRef, so the
 * wrapper or array takes it over and no extra references accumulate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice {

	// Generated from com.lorbetix.bbdevice.BBDeviceController.
	public partial class BBDeviceController : global::Java.Lang.Object {

		public sealed partial class Error : global::Java.Lang.Enum {

			/// <summary>
			/// Binds this wrapper to the Java class by its JNI name, and ties that class to the
			/// managed type for lookups. Every property and method below resolves fields and
			/// methods through this one shared instance, so the JNI name string must match the Java
			/// class exactly or each call will fail.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$Error", typeof (Error));

			[global::Android.Runtime.Register ("SERIAL_PERMISSION_DENIED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error SerialPermissionDenied {
				get {
					// The field id is the constant's name, a dot, then its JNI type descriptor.
					// GetObjectValue returns a new local reference on each call, and
					// TransferLocalRef lets GetObject take ownership of it and release it. No
					// value is cached here, so each read of the property is a fresh JNI field
					// lookup.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("SERIAL_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TAMPER")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error Tamper {
				get {
					// Same pattern as the other constants: the Java field name in the Register
					// attribute and in the field id string must agree, or the binding and the
					// lookup refer to different things.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("TAMPER.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("UNKNOWN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error Unknown {
				get {
					// Repeated reads of a constant hit JNI each time, so a caller that checks it
					// in a tight loop may want to keep the result in a local.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("USB_DEVICE_NOT_FOUND")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error UsbDeviceNotFound {
				get {
					// Returns the wrapper for the Java constant; comparing it against an error
					// received from the SDK goes through Java.Lang.Object equality rather than a
					// managed enum switch.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("USB_DEVICE_NOT_FOUND.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("USB_DEVICE_PERMISSION_DENIED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error UsbDevicePermissionDenied {
				get {
					// Each of these error properties is independent; adding a constant on the Java
					// side has no effect here until a matching property with the same field id is
					// added.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("USB_DEVICE_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("USB_NOT_SUPPORTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error UsbNotSupported {
				get {
					// The descriptor after the dot names the field's own enum type, which is what
					// lets GetObjectValue find a static field of that exact type.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("USB_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VOLUME_WARNING_NOT_ACCEPTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error VolumeWarningNotAccepted {
				get {
					// Last of the constants; Values is the way to enumerate them all, since these
					// properties cannot be iterated as a managed enum.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (_members.StaticFields.GetObjectValue ("VOLUME_WARNING_NOT_ACCEPTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw handle of the bound Java class, taken from the peer type held by _members. It
			/// stays valid as long as _members does, so callers must not delete it.
			/// </summary>
			internal static global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Overridden so the inherited Java.Lang.Object and Java.Lang.Enum members, such as
			/// name() and ordinal(), dispatch through this class's member table rather than the
			/// base one.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the bound Java class to the runtime's peer machinery; it returns the same
			/// handle as class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass, which _members was built with as
			/// typeof(Error).
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java instance; transfer says whether the
			/// wrapper takes over the reference or copies it. The constructor is internal, so
			/// outside code cannot create constants that have no Java counterpart.
			/// </summary>
			internal Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.Error']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$Error;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.Error ValueOf (string name)
			{
				// Makes a Java string holding a local reference that must be freed; the finally
				// block below deletes it whether the call returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One argument slot on the stack, which is enough for the single String
					// parameter, and it avoids a heap allocation on each call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's Enum.valueOf throws for a name that is not a constant, and for a null
					// name. That reaches cynevio as a Java exception, so catch it if the name comes
					// from outside.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$Error;", __args);
					// Takes ownership of the returned local reference and gives back the managed
					// wrapper for the matching constant.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed only after the call has returned, because the Java side reads the
					// string during valueOf; deleting it earlier would hand Java a dead reference.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.Error']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$Error;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.Error[] Values ()
			{
				// Method id is the Java name, a dot, then its descriptor: no parameters, returning
				// an array of this enum.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$Error;";
				// No arguments are passed, so null is given in place of an argument buffer.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array into a managed array of wrappers and releases the array
				// reference. Java's values() returns a fresh array each call, in the Java
				// declaration order, which need not match the order of the properties here.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.Error[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.Error));
			}
		}

		/// <summary>
		/// DoNotGenerateAcw stops a Java-side wrapper class from being emitted, because this type
		/// wraps an enum that already exists in the SDK. A sealed Java enum cannot be extended from
		/// cynevio anyway.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$FunctionKey", DoNotGenerateAcw=true)]
		public sealed class FunctionKey : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for FunctionKey; as with Error, every constant, Value, ValueOf and
			/// Values call below resolves against this Java class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$FunctionKey", typeof (FunctionKey));

			[global::Android.Runtime.Register ("F1")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey F1 {
				get {
					// Reads the F1 static field through JNI on every access and wraps the returned
					// local reference; nothing is cached between reads.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey> (_members.StaticFields.GetObjectValue ("F1.Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("F2")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey F2 {
				get {
					// Same lookup as F1 with a different field name; the name and descriptor must
					// match the Java field exactly.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey> (_members.StaticFields.GetObjectValue ("F2.Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("F3")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey F3 {
				get {
					// Like the other keys, this returns the wrapper for the Java constant, not a
					// number; use Value for the integer.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey> (_members.StaticFields.GetObjectValue ("F3.Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("F4")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey F4 {
				get {
					// Last key constant; the full set, in Java order, is available from Values.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey> (_members.StaticFields.GetObjectValue ("F4.Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle shared with ThresholdClass; owned by _members.
			/// </summary>
			internal static global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets inherited Enum methods dispatch through FunctionKey's member table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// Same handle as class_ref, exposed to the peer machinery.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type recorded in _members, here typeof(FunctionKey).
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal runtime entry point for wrapping a Java FunctionKey; outside code cannot
			/// mint new keys.
			/// </summary>
			internal FunctionKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.FunctionKey']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Register ties this getter to the Java method getValue with descriptor ()I,
				// meaning no arguments and an int result.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Calls getValue on this instance's Java object through virtual dispatch, so
					// the constant's own Java implementation answers. The integer comes straight
					// from Java; nothing here limits its range or ties it to the ordinal.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.FunctionKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey ValueOf (string name)
			{
				// Local string reference for the name; deleted in the finally below even if
				// valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Unlike Values, the method id is passed inline here rather than held in a
					// const, which makes no difference to the call.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;", __args);
					// Turns the returned reference into the FunctionKey wrapper and releases the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.FunctionKey']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey[] Values ()
			{
				// Static values() has no parameters and returns an array of FunctionKey.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$FunctionKey;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds one wrapper per element and releases the array reference; each
				// call yields a new managed array, so changing it does not affect later calls.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.FunctionKey));
			}
		}

		/// <summary>
		/// Binds to the Java LEDMode class; as with FunctionKey, no Java-side wrapper class is
		/// emitted for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$LEDMode", DoNotGenerateAcw=true)]
		public sealed class LEDMode : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for LEDMode, shared by its constants, Value, ValueOf and Values.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$LEDMode", typeof (LEDMode));

			[global::Android.Runtime.Register ("DEFAULT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode Default {
				get {
					// Each read of Default fetches the static field anew and wraps it, taking over
					// the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FLASH")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode Flash {
				get {
					// Same lookup pattern as Default, for the FLASH field.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode> (_members.StaticFields.GetObjectValue ("FLASH.Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("OFF")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode Off {
				get {
					// Field id is the Java name OFF followed by the LEDMode descriptor.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode> (_members.StaticFields.GetObjectValue ("OFF.Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ON")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode On {
				get {
					// Last LEDMode constant; every constant can be listed with Values.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode> (_members.StaticFields.GetObjectValue ("ON.Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static global::System.IntPtr class_ref {
				get {
					// Raw class handle from _members; not to be freed by callers.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes inherited Enum calls through LEDMode's member table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// Class handle for the peer machinery, identical to class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type bound in _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime-only wrapping constructor; transfer decides who owns the Java reference.
			/// </summary>
			internal LEDMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.LEDMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Binds the getter to Java getValue, returning an int.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Virtual call on this object's Java instance; the int is returned unchanged.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.LEDMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode ValueOf (string name)
			{
				// Creates the Java string argument; its local reference is released in the
				// finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A name that matches no constant makes Java throw, as described for
					// Error.ValueOf.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;", __args);
					// Wraps and takes ownership of the returned constant reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs on both success and failure, so each call frees the one string
					// reference it created.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.LEDMode']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode[] Values ()
			{
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$LEDMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array into LEDMode wrappers in Java declaration
				// order.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.LEDMode));
			}
		}

		/// <summary>
		/// Binds the ManualPanEntryType wrapper to its Java class without emitting a Java-side
		/// wrapper class.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType", DoNotGenerateAcw=true)]
		public sealed class ManualPanEntryType : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for ManualPanEntryType; all lookups below go through it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType", typeof (ManualPanEntryType));

			[global::Android.Runtime.Register ("CVV")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType Cvv {
				get {
					// Fetches the CVV static field over JNI on each access.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType> (_members.StaticFields.GetObjectValue ("CVV.Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("EXPIRY_DATE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType ExpiryDate {
				get {
					// Field name EXPIRY_DATE with the enum descriptor; it must match Java exactly.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType> (_members.StaticFields.GetObjectValue ("EXPIRY_DATE.Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PAN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType Pan {
				get {
					// Last of the three constants; Values returns all of them.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType> (_members.StaticFields.GetObjectValue ("PAN.Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static global::System.IntPtr class_ref {
				get {
					// Class handle held by _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Inherited Enum calls dispatch through this table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// Same handle as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type from _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps existing Java instances only; not public.
			/// </summary>
			internal ManualPanEntryType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ManualPanEntryType']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Binds to Java getValue with descriptor ()I.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Virtual dispatch to the Java instance; the result is an int whose meaning
					// comes from the Java enum.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ManualPanEntryType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType ValueOf (string name)
			{
				// Local reference for the name argument; deleted in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the static valueOf with one String argument.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;", __args);
					// Returns the wrapper and releases the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference after valueOf has finished with it.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ManualPanEntryType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType[] Values ()
			{
				// Static values() with no parameters and an array result.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$ManualPanEntryType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// One wrapper per element, in Java order; each call returns a new array.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.ManualPanEntryType));
			}
		}

		/// <summary>
		/// Binds the NfcDetectCardResult wrapper to its Java class without emitting a Java-side
		/// wrapper class.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult", DoNotGenerateAcw=true)]
		public sealed class NfcDetectCardResult : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for NfcDetectCardResult; it has the most constants of these enums,
			/// seven.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult", typeof (NfcDetectCardResult));

			[global::Android.Runtime.Register ("CARD_DETECTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult CardDetected {
				get {
					// Each read fetches CARD_DETECTED anew; a result received from the SDK should
					// be compared against these constants rather than against cached integers.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("CARD_DETECTED.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CARD_NOT_SUPPORTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult CardNotSupported {
				get {
					// Same field lookup pattern, for CARD_NOT_SUPPORTED.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("CARD_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CARD_REMOVED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult CardRemoved {
				get {
					// Field id pairs CARD_REMOVED with the enum descriptor.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("CARD_REMOVED.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("MULTIPLE_CARD_DETECTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult MultipleCardDetected {
				get {
					// MULTIPLE_CARD_DETECTED is a separate constant from CARD_DETECTED, so a check
					// for one does not match the other.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("MULTIPLE_CARD_DETECTED.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TIMEOUT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult Timeout {
				get {
					// Reads the TIMEOUT static field through JNI.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("WAITING_CARD_REMOVAL")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult WaitingCardRemoval {
				get {
					// WAITING_CARD_REMOVAL and WAITING_FOR_CARD are distinct constants with
					// similar names; their field ids must not be swapped.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("WAITING_CARD_REMOVAL.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("WAITING_FOR_CARD")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult WaitingForCard {
				get {
					// Last constant; Values lists all seven.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (_members.StaticFields.GetObjectValue ("WAITING_FOR_CARD.Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static global::System.IntPtr class_ref {
				get {
					// Class handle owned by _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes inherited Enum calls through this table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// Same handle as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type recorded in _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime-only wrapping constructor.
			/// </summary>
			internal NfcDetectCardResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.NfcDetectCardResult']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Binds to Java getValue returning int.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Virtual call to this constant's Java getValue; the int is passed through as
					// is.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.NfcDetectCardResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult ValueOf (string name)
			{
				// Name argument as a Java string; released in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Invokes static valueOf, which throws in Java for an unknown name.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;", __args);
					// Takes ownership of the returned reference and wraps it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Always frees the string reference.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.NfcDetectCardResult']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult[] Values ()
			{
				// values() takes no arguments and returns an array of this enum.
				const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$NfcDetectCardResult;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Managed copy of the Java array, in Java declaration order.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.NfcDetectCardResult));
			}
		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$OtherAmountOption", DoNotGenerateAcw=true)]
		public sealed partial class OtherAmountOption : global::Java.Lang.Enum {

			/// <summary>
			/// Reads the CURRENCY static field through _members on each access.
			/// </summary>
			[global::Android.Runtime.Register ("CURRENCY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption Currency {
				get {
					// GetObject takes over the local reference from GetObjectValue and returns the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption> (_members.StaticFields.GetObjectValue ("CURRENCY.Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Second of the two constants, read the same way.
			/// </summary>
			[global::Android.Runtime.Register ("PERCENTAGE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption Percentage {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.OtherAmountOption> (_members.StaticFields.GetObjectValue ("PERCENTAGE.Lcom/lorbetix/bbdevice/BBDeviceController$OtherAmountOption;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle taken from _members' peer type.
			/// </summary>
			internal static global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets inherited Enum calls dispatch through this table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// Same handle as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type bound in _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps existing Java instances for the runtime; not public.
			/// </summary>
			internal OtherAmountOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.OtherAmountOption']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Binds to Java getValue, which returns an int.
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// Virtual call on this instance's Java object; the returned int is passed
					// through unchanged.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}
		}
	}
}
