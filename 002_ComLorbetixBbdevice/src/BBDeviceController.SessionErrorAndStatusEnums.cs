/*
 * Exposes five nested Java enums of the device controller class to C# as sealed wrapper classes.
 * Each wrapper keeps a peer-members table tied to its JNI class name, and every member reaches the
 * JVM through that table. Constant properties read the matching Java static field, and Value calls
 * the instance's getValue. ValueOf turns a constant name into its constant, and Values returns all
 * constants as a managed array. Every JNI call creates a local reference that is either handed to
 * the wrapper lookup or deleted in a finally block, so repeated calls do not pile up references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']"
	public partial class BBDeviceController : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']"
		public sealed partial class PrintResult : global::Java.Lang.Enum {
			/// <summary>
			/// The JNI class name uses '$' because the Java enum is nested inside the controller
			/// class. It must match the Java binary name exactly, or every member lookup through
			/// this table fails at runtime. Every property and method of PrintResult below resolves
			/// its Java member through this one table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$PrintResult", typeof (PrintResult));

			/// <summary>
			/// The runtime reads this override to find the class and member table for instances of
			/// this type. It has to return the same table the static members use, so that instance
			/// and static calls agree on the Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Handle of the resolved Java class. The base Java.Lang.Object logic uses it with
			/// ThresholdType when it decides how to invoke members on an instance of this type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type recorded in the table. Because the class is sealed, the runtime
			/// type of any instance equals this type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java constant it already holds a
			/// reference to. The transfer value says whether the wrapper takes over that reference
			/// or copies it. The constructor is internal, so code outside this assembly gets
			/// instances only from the JVM, through the members below.
			/// </summary>
			internal PrintResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The integer code the Java constant reports through its getValue method. It is not
			/// necessarily the constant's position in Values(), so use Value when exchanging
			/// numbers with the device.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					// The key string joins the Java method name and its JNI signature; "()I" means
					// no arguments and an int result. The call is dispatched virtually on the Java
					// object, so a constant that overrides getValue in its own body still returns
					// its own result.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult ValueOf (string name)
			{
				// Java valueOf needs a Java string, so the managed name is copied into a new JNI
				// local reference first. A null name becomes a null reference. Java valueOf then
				// throws NullPointerException, which reaches the caller as a managed Java
				// exception.
				IntPtr native_name = JNIEnv.NewString (name);
				// The try block ensures the string reference is released whether valueOf returns
				// normally or throws.
				try {
					// One slot, because valueOf takes exactly one parameter. Stack memory lasts
					// only for this call, which is enough because JNI reads the argument during
					// the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java matches the exact constant name, case-sensitive. An unknown name throws
					// IllegalArgumentException from the Java side, and no wrapper is created.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;", __args);
					// The local reference returned by valueOf is passed with TransferLocalRef. The
					// wrapper lookup therefore owns it and releases it, and the caller has nothing
					// further to free.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the argument string is deleted here, because the result reference was
					// already handed off above. Without this step, each call would leave a local
					// reference behind. A long loop of ValueOf calls that never returns to Java
					// could then fill the JVM's finite local reference table.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.PrintResult']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult[] Values ()
			{
				// Java values() builds a new array on every call. GetArray converts it into a
				// managed array of wrappers in Java declaration order and takes over the array's
				// local reference. Changing the managed array has no effect on the Java enum. Each
				// call repeats the JNI round trip, so hold on to the result if it is needed many
				// times.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$PrintResult;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.PrintResult));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']"
		[Register ("com/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord", DoNotGenerateAcw=true)]
		public sealed partial class ReadNdefRecord : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for ReadNdefRecord, keyed by the nested Java class name. The Register
			/// attribute above sets DoNotGenerateAcw, so no Java wrapper class is produced and the
			/// existing Java enum is bound as it is.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord", typeof (ReadNdefRecord));

			/// <summary>
			/// Gives other code in this assembly the raw JNI class handle, for example to pass the
			/// class to JNI calls. It reads the same handle as ThresholdClass.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns this enum's own table, the same one used by the static constant getters and
			/// by ValueOf and Values.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle that the runtime pairs with ThresholdType when choosing how to
			/// call instance members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Always this sealed type, read from the member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant; instances come only from the JVM through the
			/// getters, ValueOf or Values.
			/// </summary>
			internal ReadNdefRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']/field[@name='READ_NEXT']"
			[Register ("READ_NEXT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord ReadNext {
				// Each read fetches the Java static field again rather than storing it, yet it
				// always refers to the same Java constant.
				get {
					// The key holds the field name and its type descriptor. If the descriptor did
					// not match the Java field's type, the lookup would fail with
					// NoSuchFieldError. The returned local reference is given to GetObject, which
					// releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord> (_members.StaticFields.GetObjectValue ("READ_NEXT.Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']/field[@name='READ_1ST']"
			[Register ("READ_1ST")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord Read1st {
				// Reads the Java READ_1ST constant; the property name keeps the digit from the
				// Java name as it stands.
				get {
					// Same field-read path as ReadNext, using a different field name in the key;
					// TransferLocalRef again leaves no reference for the caller to free.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord> (_members.StaticFields.GetObjectValue ("READ_1ST.Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Integer code reported by the Java constant for ReadNdefRecord; the call is made on
			/// every read, with no managed caching.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					// "()I" is the JNI signature for a method with no arguments that returns int.
					// The abstract-style invoke dispatches on the object's actual Java class.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord ValueOf (string name)
			{
				// The name is copied into a JNI local string before the call. For example,
				// "READ_NEXT" resolves to the constant that ReadNext returns.
				IntPtr native_name = JNIEnv.NewString (name);
				// The finally block below must run even when Java throws for an unknown name, so
				// the string is never leaked.
				try {
					// A single argument slot matches the one-parameter valueOf signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A case mismatch such as "read_next" is not a constant name, so Java throws
					// IllegalArgumentException here.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;", __args);
					// TransferLocalRef hands the result reference to the wrapper lookup, which
					// releases it after wrapping.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the argument string; the result reference is not touched here because
					// ownership already passed on the previous line.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.ReadNdefRecord']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord[] Values ()
			{
				// Converts the fresh Java array into wrappers in declaration order; the returned
				// managed array is the caller's own copy.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$ReadNdefRecord;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.ReadNdefRecord));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']"
		[Register ("com/lorbetix/bbdevice/BBDeviceController$SessionError", DoNotGenerateAcw=true)]
		public sealed partial class SessionError : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for SessionError; its constant getters, Value, ValueOf and Values all
			/// look up their Java members here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$SessionError", typeof (SessionError));

			/// <summary>
			/// Internal access to the JNI class handle, identical to ThresholdClass.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the runtime the same table used by the static members of SessionError.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle the runtime uses with ThresholdType for instance calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type stored in the table; equal to any instance's type because the class is
			/// sealed.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal wrapping constructor; SessionError values originate in the JVM.
			/// </summary>
			internal SessionError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/field[@name='INVALID_SESSION']"
			[Register ("INVALID_SESSION")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError InvalidSession {
				// Reads the INVALID_SESSION static field on every access.
				get {
					// The returned local reference is transferred to GetObject, so repeated reads
					// do not accumulate references.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError> (_members.StaticFields.GetObjectValue ("INVALID_SESSION.Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/field[@name='INVALID_VENDOR_TOKEN']"
			[Register ("INVALID_VENDOR_TOKEN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError InvalidVendorToken {
				// Reads INVALID_VENDOR_TOKEN in the same way, with its own field key.
				get {
					// A field key whose descriptor did not match the Java declaration would make
					// this read fail with NoSuchFieldError.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError> (_members.StaticFields.GetObjectValue ("INVALID_VENDOR_TOKEN.Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/field[@name='FIRMWARE_NOT_SUPPORTED']"
			[Register ("FIRMWARE_NOT_SUPPORTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError FirmwareNotSupported {
				// Reads FIRMWARE_NOT_SUPPORTED; each access goes to the JVM.
				get {
					// Same read-and-transfer pattern as the other SessionError getters.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError> (_members.StaticFields.GetObjectValue ("FIRMWARE_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/field[@name='SESSION_NOT_INITIALIZED']"
			[Register ("SESSION_NOT_INITIALIZED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError SessionNotInitialized {
				// Reads SESSION_NOT_INITIALIZED from the Java enum.
				get {
					// The wrapper lookup owns and releases the local reference returned by the
					// field read.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError> (_members.StaticFields.GetObjectValue ("SESSION_NOT_INITIALIZED.Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The SessionError integer code from Java getValue; compare it with codes from the
			/// device rather than relying on array positions.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					// The call is made each time the property is read; cache the value locally if
					// it is needed in a loop.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError ValueOf (string name)
			{
				// For example, passing "INVALID_VENDOR_TOKEN" yields the constant also returned by
				// InvalidVendorToken.
				IntPtr native_name = JNIEnv.NewString (name);
				// The try block ensures the string reference is deleted even if valueOf throws.
				try {
					// Stack space for the single string argument; it is freed when the method
					// returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Names outside the Java enum, or with different case, throw
					// IllegalArgumentException from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;", __args);
					// The result reference is passed to the wrapper lookup, which releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the argument string keeps the thread's local reference table from
					// growing with each call.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SessionError']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError[] Values ()
			{
				// Returns every SessionError constant in Java declaration order, as a new managed
				// array on each call.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$SessionError;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.SessionError));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']"
		[Register ("com/lorbetix/bbdevice/BBDeviceController$SPoCError", DoNotGenerateAcw=true)]
		public sealed partial class SPoCError : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for SPoCError, which has many constants; every getter below reads its
			/// field through this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$SPoCError", typeof (SPoCError));

			/// <summary>
			/// Same class handle as ThresholdClass, exposed internally for other JNI calls in this
			/// assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The runtime uses this table for SPoCError instances.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle that the runtime uses together with ThresholdType.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Always SPoCError, since the class is sealed.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// SPoCError instances are wrapped from existing Java constants; C# code cannot create
			/// new ones.
			/// </summary>
			internal SPoCError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError Unknown {
				// Each SPoCError getter reads one Java static field per access.
				get {
					// As in the other getters, the field's local reference is transferred to
					// GetObject for release.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='COTS_DEVICE_NOT_SUPPORTED']"
			[Register ("COTS_DEVICE_NOT_SUPPORTED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError CotsDeviceNotSupported {
				// Reads COTS_DEVICE_NOT_SUPPORTED; the name is kept as it appears in Java.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("COTS_DEVICE_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='DEBUG_MODE_IS_ENABLED']"
			[Register ("DEBUG_MODE_IS_ENABLED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError DebugModeIsEnabled {
				// Reads DEBUG_MODE_IS_ENABLED.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("DEBUG_MODE_IS_ENABLED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='LOCATION_SERVICE_IS_DISABLED']"
			[Register ("LOCATION_SERVICE_IS_DISABLED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError LocationServiceIsDisabled {
				// Reads LOCATION_SERVICE_IS_DISABLED.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("LOCATION_SERVICE_IS_DISABLED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='NO_NETWORK_CONNECTION']"
			[Register ("NO_NETWORK_CONNECTION")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError NoNetworkConnection {
				// Reads NO_NETWORK_CONNECTION.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("NO_NETWORK_CONNECTION.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='PINPAD_LOST_FOCUS']"
			[Register ("PINPAD_LOST_FOCUS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError PinpadLostFocus {
				// Reads PINPAD_LOST_FOCUS.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("PINPAD_LOST_FOCUS.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='REQUIRED_FIRMWARE_UPDATE']"
			[Register ("REQUIRED_FIRMWARE_UPDATE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError RequiredFirmwareUpdate {
				// Reads REQUIRED_FIRMWARE_UPDATE.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("REQUIRED_FIRMWARE_UPDATE.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='REQUIRED_SDK_UPDATE']"
			[Register ("REQUIRED_SDK_UPDATE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError RequiredSdkUpdate {
				// Reads REQUIRED_SDK_UPDATE.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("REQUIRED_SDK_UPDATE.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='SCRP_DEVICE_TAMPERED']"
			[Register ("SCRP_DEVICE_TAMPERED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError ScrpDeviceTampered {
				// Reads SCRP_DEVICE_TAMPERED.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("SCRP_DEVICE_TAMPERED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='SCRP_DEVICE_AND_APP_PAIR_NOT_MATCH']"
			[Register ("SCRP_DEVICE_AND_APP_PAIR_NOT_MATCH")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError ScrpDeviceAndAppPairNotMatch {
				// Reads SCRP_DEVICE_AND_APP_PAIR_NOT_MATCH.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("SCRP_DEVICE_AND_APP_PAIR_NOT_MATCH.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='SECURE_CHANNEL_ERROR']"
			[Register ("SECURE_CHANNEL_ERROR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError SecureChannelError {
				// Reads SECURE_CHANNEL_ERROR.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("SECURE_CHANNEL_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='SETUP_ERROR']"
			[Register ("SETUP_ERROR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError SetupError {
				// Reads SETUP_ERROR.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("SETUP_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='NOT_SCRP_DEVICE']"
			[Register ("NOT_SCRP_DEVICE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError NotScrpDevice {
				// Reads NOT_SCRP_DEVICE.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("NOT_SCRP_DEVICE.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='SERVER_COMM_ERROR']"
			[Register ("SERVER_COMM_ERROR")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError ServerCommError {
				// Reads SERVER_COMM_ERROR.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("SERVER_COMM_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='APP_DECOMMISSIONED']"
			[Register ("APP_DECOMMISSIONED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError AppDecommissioned {
				// Reads APP_DECOMMISSIONED.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("APP_DECOMMISSIONED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/field[@name='ATTESTATION_FAILED']"
			[Register ("ATTESTATION_FAILED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError AttestationFailed {
				// Reads ATTESTATION_FAILED; as with every getter above, the key must match the
				// Java field name and type exactly.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (_members.StaticFields.GetObjectValue ("ATTESTATION_FAILED.Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError ValueOf (string name)
			{
				// For example, "SETUP_ERROR" returns the same constant as SetupError, while
				// "SetupError" is not a Java constant name.
				IntPtr native_name = JNIEnv.NewString (name);
				// The try block keeps the string reference released on both the normal path and
				// the Java-exception path.
				try {
					// Stack space for valueOf's single argument, freed when the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A name that is not an SPoCError constant makes Java throw
					// IllegalArgumentException, which surfaces as a managed exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;", __args);
					// Ownership of the returned reference passes to the wrapper lookup.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases only the argument string; the result was already handed off.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.SPoCError']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError[] Values ()
			{
				// Builds a managed array of SPoCError wrappers from a fresh Java array, in
				// declaration order.
				return (global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$SPoCError;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.SPoCError));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']"
		[Register ("com/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus", DoNotGenerateAcw=true)]
		public sealed partial class TerminalSettingStatus : global::Java.Lang.Enum {

			/// <summary>
			/// Internal class handle for TerminalSettingStatus, read through the member table like
			/// ThresholdClass.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The runtime reads this table to resolve members for TerminalSettingStatus instances.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle that the runtime pairs with ThresholdType.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type held by the member table; equal to any instance's type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java TerminalSettingStatus constant.
			/// </summary>
			internal TerminalSettingStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus Success {
				// Reads SUCCESS; compare a reported status with this value to tell success from
				// the error constants below.
				get {
					// The field's local reference is transferred to GetObject, so repeated reads
					// leave no references behind.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='BOOTLOADER_NOT_SUPPORT']"
			[Register ("BOOTLOADER_NOT_SUPPORT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus BootloaderNotSupport {
				// Reads BOOTLOADER_NOT_SUPPORT.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("BOOTLOADER_NOT_SUPPORT.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='USER_DEFINED_DATA_NOT_ENALBLED']"
			[Register ("USER_DEFINED_DATA_NOT_ENALBLED")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus UserDefinedDataNotEnalbled {
				// Reads USER_DEFINED_DATA_NOT_ENALBLED; the key uses the Java name exactly as
				// spelled, which the lookup requires.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("USER_DEFINED_DATA_NOT_ENALBLED.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='TLV_INCORRECT']"
			[Register ("TLV_INCORRECT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus TlvIncorrect {
				// Reads TLV_INCORRECT.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("TLV_INCORRECT.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='TAG_NOT_FOUND']"
			[Register ("TAG_NOT_FOUND")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus TagNotFound {
				// Reads TAG_NOT_FOUND.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("TAG_NOT_FOUND.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='TAG_NOT_WRITTEN_CORRECTLY']"
			[Register ("TAG_NOT_WRITTEN_CORRECTLY")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus TagNotWrittenCorrectly {
				// Reads TAG_NOT_WRITTEN_CORRECTLY.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("TAG_NOT_WRITTEN_CORRECTLY.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='TAG_NOT_ALLOWED_TO_ACCESS']"
			[Register ("TAG_NOT_ALLOWED_TO_ACCESS")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus TagNotAllowedToAccess {
				// Reads TAG_NOT_ALLOWED_TO_ACCESS.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("TAG_NOT_ALLOWED_TO_ACCESS.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='LENGTH_INCORRECT']"
			[Register ("LENGTH_INCORRECT")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus LengthIncorrect {
				// Reads LENGTH_INCORRECT.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("LENGTH_INCORRECT.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/field[@name='INVALID_VALUE']"
			[Register ("INVALID_VALUE")]
			public static global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus InvalidValue {
				// Reads INVALID_VALUE.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (_members.StaticFields.GetObjectValue ("INVALID_VALUE.Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Integer code of the status constant, obtained from Java getValue on each read.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					// Virtual dispatch on the Java object; "()I" means no arguments and an int
					// result.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController.TerminalSettingStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;", "")]
			public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus ValueOf (string name)
			{
				// For example, "TAG_NOT_FOUND" resolves to the TagNotFound constant; a null name
				// leads Java to throw NullPointerException.
				IntPtr native_name = JNIEnv.NewString (name);
				// The try block ensures the string is released even when the lookup throws.
				try {
					// A single argument slot for the one-parameter valueOf.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Unknown or wrongly cased names make Java throw IllegalArgumentException.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$TerminalSettingStatus;", __args);
					// The wrapper lookup takes over and releases the result reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.TerminalSettingStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the argument string so that repeated lookups do not exhaust the
					// thread's local references.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

		}

	}
}
