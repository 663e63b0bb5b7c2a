/*
 * Wraps seven Java enums nested in the Java BBDeviceController class as sealed .NET classes that
 * derive from Java.Lang.Enum, so managed code can pass and receive the Java constants. Each class
 * owns a static JniPeerMembers table bound to its JNI class name, and its members go through that
 * table. Constant properties read Java static fields, ValueOf and Values call the Java static
 * valueOf and values methods, and Value calls the instance method getValue. Nothing is cached on
 * the managed side, so every constant read or lookup crosses JNI. Warning CS1591 for undocumented
 * public members is switched off here and switched back on after the last type.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice {
	public partial class BBDeviceController : global::Java.Lang.Object {
		public sealed partial class DebugLogType : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for DebugLogType. It is keyed by the JNI class name, with '$'
			/// separating the nested class from BBDeviceController, and ValueOf and Values below
			/// resolve their Java methods through it. As a static readonly field it is built once,
			/// when the type initializes, before either method body can read it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DebugLogType", typeof (DebugLogType));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DebugLogType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DebugLogType? ValueOf (string? name)
			{
				// Turns the managed name into a Java string local reference, because valueOf takes
				// a java.lang.String. The finally block releases that reference whether or not the
				// call succeeds.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					// One argument slot matches valueOf's single String parameter. It lives on the
					// stack, so each lookup makes no heap allocation and needs no cleanup.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The lookup key is the Java method name, a dot, then its JNI signature: one
					// String in and a DebugLogType out. Java's enum valueOf matches the name
					// exactly, case included, against the Java constant names. For a name with no
					// constant it throws, and that Java exception surfaces through this call
					// instead of a null result.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;", __args);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// releases it, so the reference inside __rm must not be deleted again here.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DebugLogType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// This runs even when valueOf throws, so repeated lookups, such as parsing
					// many names in a loop, don't pile up Java string references in the JNI local
					// reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DebugLogType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DebugLogType[]? Values ()
			{
				// Calls the Java static values(), which returns every constant in declaration
				// order. GetArray then copies the Java array into a managed array of wrappers and,
				// through TransferLocalRef, frees the array reference. Java builds a fresh array
				// on every call, so each call here costs a JNI round trip plus a wrapper per
				// element. Keep the result if you iterate it repeatedly.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DebugLogType[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DebugLogType));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DeviceResetReason", DoNotGenerateAcw=true)]
		public sealed partial class DeviceResetReason : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/field[@name='APP_RESET_DEVICE']"
			[Register ("APP_RESET_DEVICE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason AppResetDevice {
				// Each read fetches the Java static field APP_RESET_DEVICE and wraps the returned
				// local reference. The constant is not stored in managed code between reads.
				get {
					// The field key is the field name, a dot, then the field's JNI type
					// descriptor. If the Java constant is renamed, this string and the Register
					// name above must change together, or the field lookup fails at run time.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason> (_members.StaticFields.GetObjectValue ("APP_RESET_DEVICE.Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/field[@name='FIRMWARE_SELF_TEST']"
			[Register ("FIRMWARE_SELF_TEST")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason FirmwareSelfTest {
				// Reads FIRMWARE_SELF_TEST the same way. Repeated reads refer to the same Java
				// constant object, because Java enum constants are single instances.
				get {
					// The descriptor names the nested class with '$', matching the class name the
					// member table was built with. A mismatch there would make the JNI field
					// lookup fail.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason> (_members.StaticFields.GetObjectValue ("FIRMWARE_SELF_TEST.Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/field[@name='RECOVERY_ATTEMPT']"
			[Register ("RECOVERY_ATTEMPT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason RecoveryAttempt {
				// Reads RECOVERY_ATTEMPT. Like the other constants, the getter is static and needs
				// no instance, but every call makes one JNI static field read.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason> (_members.StaticFields.GetObjectValue ("RECOVERY_ATTEMPT.Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason Unknown {
				// Reads the Java UNKNOWN constant. Here it is an ordinary constant: nothing in
				// this class maps unmatched names to it, because ValueOf leaves matching entirely
				// to Java.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with this type's own JNI class handle, taken from the
			/// member table. Code in this binding that asks for the class therefore gets the
			/// DeviceResetReason Java class rather than the base Enum class. The handle belongs to
			/// _members, so callers must not delete it.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hidden from debugger and editor member lists. It hands the base Java.Lang.Object
			/// this class's own table, so inherited members resolve against the DeviceResetReason
			/// Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// With ThresholdType, this tells the runtime which Java class and managed type this
			/// wrapper stands for. The runtime uses them when it decides how to dispatch calls made
			/// through inherited members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the same handle as class_ref. Both read the peer reference held by
				// _members, so they always agree.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Returns the managed type the table was built with, typeof(DeviceResetReason).
				// The class is sealed, so an instance's runtime type always equals it.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap an existing Java constant. javaReference
			/// is the JNI handle, and transfer says whether the wrapper takes that handle over or
			/// makes its own reference. Being internal, together with sealed, it stops code outside
			/// this assembly from creating or deriving new constants.
			/// </summary>
			internal DeviceResetReason (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Register binds this getter to the Java method getValue with signature ()I, a
				// method that takes no arguments and returns a 32-bit int.
				[Register ("getValue", "()I", "")]
				get {
					// Invokes getValue on the Java object this wrapper holds and returns its int
					// unchanged. The number comes from the Java library, so don't assume it equals
					// the constant's ordinal or its position in Values().
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Although it is declared after the members that use it, static field initializers run
			/// when the type initializes, before any property or method body reads the field. The
			/// declaration order therefore doesn't matter.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DeviceResetReason", typeof (DeviceResetReason));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason? ValueOf (string? name)
			{
				// Same flow as DebugLogType.ValueOf: the name becomes a Java string local
				// reference, is passed as the only argument, the result is wrapped, and finally
				// releases the argument reference.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// For example, ValueOf("FIRMWARE_SELF_TEST") matches the field read by
					// FirmwareSelfTest and returns that same Java constant, while
					// ValueOf("FirmwareSelfTest") matches no Java name and throws.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;", __args);
					// The returned local reference passes to the wrapper here. Only native_name is
					// left for the finally block to release.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases only the argument string. The result's reference was already handed
					// off, so deleting it here would leave the returned wrapper with a dead
					// handle.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DeviceResetReason']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason[]? Values ()
			{
				// Returns all DeviceResetReason constants as Java lists them. The four properties
				// above expose some of them by name, and this array is how to enumerate whatever
				// the Java class declares.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DeviceResetReason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DeviceResetReason));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon", DoNotGenerateAcw=true)]
		public sealed partial class DisplayPromptIcon : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/field[@name='CHECK_MARK']"
			[Register ("CHECK_MARK")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon CheckMark {
				// Reads the Java static field CHECK_MARK on every access and wraps the local
				// reference it returns. The value is not kept between reads.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon> (_members.StaticFields.GetObjectValue ("CHECK_MARK.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/field[@name='CROSS_MARK']"
			[Register ("CROSS_MARK")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon CrossMark {
				// Reads CROSS_MARK through the same member table. Like each constant getter, it
				// fails at run time if the Java field name or type descriptor no longer matches.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon> (_members.StaticFields.GetObjectValue ("CROSS_MARK.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/field[@name='EXCLAMATION_MARK']"
			[Register ("EXCLAMATION_MARK")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon ExclamationMark {
				// Reads EXCLAMATION_MARK. The field key ends with the DisplayPromptIcon
				// descriptor, so it only finds a field of that exact Java type.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon> (_members.StaticFields.GetObjectValue ("EXCLAMATION_MARK.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Gives DisplayPromptIcon its own class handle and hides the base class_ref. The
			/// handle is owned by _members and stays valid as long as that table does.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Supplies this class's member table to the base type, so inherited Java calls on
				// a DisplayPromptIcon look up members in the DisplayPromptIcon Java class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The same handle as class_ref, exposed to the runtime's dispatch decisions
				// instead of to binding code.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in _members, which is DisplayPromptIcon. Because the
				// class is sealed, no subclass can differ from it.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime-only constructor that wraps a Java constant from its JNI handle. The
			/// transfer value decides whether the wrapper takes ownership of that handle.
			/// </summary>
			internal DisplayPromptIcon (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// Calls Java getValue on this constant and returns its int as is. No managed
					// table maps icons to numbers, so each read is a JNI call.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Table for DisplayPromptIcon, keyed by its nested JNI class name. Every property,
			/// ValueOf and Values in this class resolve through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon", typeof (DisplayPromptIcon));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon? ValueOf (string? name)
			{
				// A null or unmatched name produces a Java exception from valueOf rather than a
				// null wrapper, so check the name or catch if it comes from outside input.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The signature takes one String and returns a DisplayPromptIcon. It has to
					// match the Java method exactly, or the method lookup fails at run time.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The finally block releases the string reference even when valueOf throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptIcon']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon[]? Values ()
			{
				// Returns every DisplayPromptIcon constant in Java declaration order, as a new
				// managed array on each call. Changing an element of it doesn't affect the Java
				// constants.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptIcon;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptIcon));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption", DoNotGenerateAcw=true)]
		public sealed partial class DisplayPromptOption : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/field[@name='DISPLAY_ONLY']"
			[Register ("DISPLAY_ONLY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption DisplayOnly {
				// Reads DISPLAY_ONLY from Java on each access. Like the other constant getters, it
				// is a plain static property that crosses JNI every time.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption> (_members.StaticFields.GetObjectValue ("DISPLAY_ONLY.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/field[@name='DISPLAY_ONLY_WITHOUT_TIMEOUT']"
			[Register ("DISPLAY_ONLY_WITHOUT_TIMEOUT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption DisplayOnlyWithoutTimeout {
				// Reads DISPLAY_ONLY_WITHOUT_TIMEOUT. Only the field name in the key sets it apart
				// from DisplayOnly, so take care when editing these strings.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption> (_members.StaticFields.GetObjectValue ("DISPLAY_ONLY_WITHOUT_TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/field[@name='DISPLAY_WITH_CONFIRM_BUTTONS']"
			[Register ("DISPLAY_WITH_CONFIRM_BUTTONS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption DisplayWithConfirmButtons {
				// Reads DISPLAY_WITH_CONFIRM_BUTTONS through the member table, in the same way as
				// the two options above.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption> (_members.StaticFields.GetObjectValue ("DISPLAY_WITH_CONFIRM_BUTTONS.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// DisplayPromptOption's JNI class handle, hiding the base one. It comes from _members,
			/// so this class holds no separate global reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes base-class member lookups to the DisplayPromptOption table instead of the
				// generic Enum one.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Class handle used by the runtime alongside ThresholdType. It is identical to
				// class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type recorded in _members, which is DisplayPromptOption.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java DisplayPromptOption from its handle. It is not reachable
			/// outside the assembly, so the only instances are the Java constants.
			/// </summary>
			internal DisplayPromptOption (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// Returns the int from Java getValue for this option. Each read is a separate
					// virtual call on the Java object.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Member table for DisplayPromptOption. Its JNI name must stay in step with the
			/// descriptors used in the field and method keys of this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption", typeof (DisplayPromptOption));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption? ValueOf (string? name)
			{
				// Creates the Java string argument, a local reference that the finally block
				// deletes.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// For example, ValueOf("DISPLAY_ONLY") returns the constant that DisplayOnly
					// reads, while ValueOf("display_only") throws, because Java's match is
					// case-sensitive.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted in finally, so a throwing valueOf still leaves no local reference
					// behind.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptOption']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption[]? Values ()
			{
				// Converts Java's values() array into DisplayPromptOption wrappers. The array
				// reference is released through TransferLocalRef once it has been copied.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptOption;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptOption));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult", DoNotGenerateAcw=true)]
		public sealed partial class DisplayPromptResult : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/field[@name='BUTTON_CONFIRMATION_TIMEOUT']"
			[Register ("BUTTON_CONFIRMATION_TIMEOUT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult ButtonConfirmationTimeout {
				// Reads BUTTON_CONFIRMATION_TIMEOUT from the Java class on each access, then wraps
				// it.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (_members.StaticFields.GetObjectValue ("BUTTON_CONFIRMATION_TIMEOUT.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/field[@name='CANCELLED_BY_COMMAND']"
			[Register ("CANCELLED_BY_COMMAND")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult CancelledByCommand {
				// Reads CANCELLED_BY_COMMAND. Note that this name and CANCEL_BUTTON_PRESSED below
				// are separate Java fields with separate keys.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (_members.StaticFields.GetObjectValue ("CANCELLED_BY_COMMAND.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/field[@name='CANCEL_BUTTON_PRESSED']"
			[Register ("CANCEL_BUTTON_PRESSED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult CancelButtonPressed {
				// Reads CANCEL_BUTTON_PRESSED with the same field-lookup pattern as the other
				// constants.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (_members.StaticFields.GetObjectValue ("CANCEL_BUTTON_PRESSED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/field[@name='CONFIRM_BUTTON_PRESSED']"
			[Register ("CONFIRM_BUTTON_PRESSED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult ConfirmButtonPressed {
				// Reads CONFIRM_BUTTON_PRESSED. As with every getter here, the key's type
				// descriptor must name DisplayPromptResult.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (_members.StaticFields.GetObjectValue ("CONFIRM_BUTTON_PRESSED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/field[@name='DISPLAY_END']"
			[Register ("DISPLAY_END")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult DisplayEnd {
				// Reads DISPLAY_END, the last of the five constants this class exposes as
				// properties.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (_members.StaticFields.GetObjectValue ("DISPLAY_END.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// DisplayPromptResult's own JNI class handle, owned by _members and shadowing the base
			/// class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Hands the base type this class's table, so inherited calls resolve against the
				// DisplayPromptResult Java class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The same class handle as class_ref, read by the runtime for dispatch.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type that _members was built for, DisplayPromptResult.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets the runtime wrap a DisplayPromptResult handed back from Java. Transfer controls
			/// who owns the incoming handle.
			/// </summary>
			internal DisplayPromptResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// Calls getValue on the Java result object and returns the int it reports,
					// without translating it.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Static table for DisplayPromptResult, shared by every member of the class and
			/// initialized before any of them runs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult", typeof (DisplayPromptResult));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult? ValueOf (string? name)
			{
				// The name string becomes a Java local reference for the single argument of
				// valueOf.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Resolves valueOf by name and signature and calls it. An unknown result name
					// makes Java throw, and that exception surfaces here.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument reference on both the success path and the exception
					// path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptResult']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult[]? Values ()
			{
				// Returns the DisplayPromptResult constants as a managed array in Java declaration
				// order. Each call fetches a new Java array.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptResult;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptResult));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone", DoNotGenerateAcw=true)]
		public sealed partial class DisplayPromptTone : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptTone']/field[@name='ALERT_TONE']"
			[Register ("ALERT_TONE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone AlertTone {
				// Reads ALERT_TONE from Java on every access. The value isn't kept between reads.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone> (_members.StaticFields.GetObjectValue ("ALERT_TONE.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptTone']/field[@name='SUCCESS_TONE']"
			[Register ("SUCCESS_TONE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone SuccessTone {
				// Reads SUCCESS_TONE with the same field-name-plus-descriptor key pattern used
				// throughout this class.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone> (_members.StaticFields.GetObjectValue ("SUCCESS_TONE.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// DisplayPromptTone's JNI class handle from _members, hiding the inherited class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Supplies the DisplayPromptTone table to the base Java.Lang.Object for inherited
				// member lookups.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The same handle as class_ref, used by the runtime together with ThresholdType.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type registered in _members, DisplayPromptTone.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java tone constant. Being internal and on a sealed class, it adds
			/// no new constants.
			/// </summary>
			internal DisplayPromptTone (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptTone']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// Returns the int from Java getValue for this tone. It is one virtual JNI call
					// per read.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// Member table for DisplayPromptTone, keyed by its nested JNI class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone", typeof (DisplayPromptTone));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptTone']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone? ValueOf (string? name)
			{
				// Builds the Java string argument for valueOf and releases it in finally.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// For example, ValueOf("ALERT_TONE") returns the same Java constant that
					// AlertTone reads, and any other spelling throws from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Always runs, so the argument's local reference is freed even after an
					// exception.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayPromptTone']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone[]? Values ()
			{
				// Copies Java's values() array into DisplayPromptTone wrappers in declaration
				// order and releases the Java array reference.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$DisplayPromptTone;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayPromptTone));
			}

		}

		[global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$DisplayText", DoNotGenerateAcw=true)]
		public sealed partial class DisplayText : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='APPLICATION_EXPIRED']"
			[Register ("APPLICATION_EXPIRED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText ApplicationExpired {
				// Reads APPLICATION_EXPIRED through this class's member table. The key names the
				// DisplayText nested class with '$', matching its JNI class name.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("APPLICATION_EXPIRED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='APPROVED']"
			[Register ("APPROVED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText Approved {
				// Reads APPROVED on each access. Like the other DisplayText getters, it needs no
				// instance and makes one JNI static field read.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("APPROVED.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='APPROVED_PLEASE_SIGN']"
			[Register ("APPROVED_PLEASE_SIGN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText ApprovedPleaseSign {
				// Reads APPROVED_PLEASE_SIGN, a Java field separate from APPROVED, with its own
				// key.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("APPROVED_PLEASE_SIGN.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='AUTHORISING']"
			[Register ("AUTHORISING")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText Authorising {
				// Reads AUTHORISING. The key must use this exact spelling of the Java field name,
				// or the lookup fails.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("AUTHORISING.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='CALL_YOUR_BANK']"
			[Register ("CALL_YOUR_BANK")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText CallYourBank {
				// Reads CALL_YOUR_BANK and wraps the returned local reference, which the wrapper
				// then owns.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("CALL_YOUR_BANK.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.DisplayText']/field[@name='CARD_ERROR']"
			[Register ("CARD_ERROR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText CardError {
				// Reads CARD_ERROR, the last DisplayText constant exposed as a property here. Each
				// getter is independent, so adding or removing one affects no other.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.DisplayText> (_members.StaticFields.GetObjectValue ("CARD_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$DisplayText;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
#pragma warning restore 1591
