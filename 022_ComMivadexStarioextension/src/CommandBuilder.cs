/*
 * Exposes two Java enum types from the ICommandBuilder interface to C# as sealed wrappers over
 * Java.Lang.Enum: one for hold-print settings and one for label settings. Both classes have the
 * same structure. A static JniPeerMembers instance binds each class to its Java class name, and
 * every constant property, ValueOf and Values call goes through that instance over JNI. Constants
 * are read from Java fields on each access and are not cached on the managed side, so the Java
 * enum stays the single source of the values.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Mivadex.Starioextension
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']"
    [global::Android.Runtime.Register("com/mivadex/starioextension/ICommandBuilder$HoldPrintType", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderHoldPrintType : global::Java.Lang.Enum
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']/field[@name='Default']"
        [Register("Default")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType Default {
            // Each read goes to the Java static field again and creates a new local reference, so
            // store the result in a variable if it is used in a loop.
            get {
                // The JNI field key joins the field name and its type descriptor with a dot. It
                // must match the Java declaration exactly, or the field lookup fails at run time.
                var __v = _members.StaticFields.GetObjectValue ("Default.Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;");
                // TransferLocalRef hands the local reference to the wrapper, which gets or creates
                // a managed peer for the Java constant and releases the raw handle. The
                // null-forgiving operator assumes the Java field is always set, which holds for an
                // enum constant.
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']/field[@name='Invalid']"
        [Register("Invalid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType Invalid {
            // Works like Default but reads the Invalid constant, through the same field lookup and
            // handle transfer.
            get {
                var __v = _members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;");
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']/field[@name='Valid']"
        [Register("Valid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType Valid {
            // Works like Default but reads the Valid constant. ValueOf("Valid") returns the same
            // Java constant.
            get {
                var __v = _members.StaticFields.GetObjectValue ("Valid.Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;");
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Declared with new so that it hides the base class_ref and returns this enum's Java class
        /// handle, taken from the shared _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The runtime uses this member list to resolve fields and methods on this Java class. It
        /// is hidden from the debugger and from IntelliSense.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the Java class to compare against when it decides how
        /// calls on this peer are dispatched.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass. It is the type that was registered with
        /// _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this when it wraps an existing Java enum constant; transfer says
        /// whether the wrapper takes ownership of javaReference. Because the constructor is
        /// internal, callers cannot make new constants and only get the ones Java defines.
        /// </summary>
        internal CommandBuilderHoldPrintType (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The field initializer runs before any member reads _members. The JNI class name uses $
        /// for the nested type, and it must match the Java binary name for every lookup in this
        /// class to resolve.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$HoldPrintType", typeof (CommandBuilderHoldPrintType));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType ValueOf (string p0)
        {
            // The managed string is copied into a new Java string. The local reference created
            // here is freed in the finally block, even if the Java call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // A single stack-allocated argument slot holds the Java string, so no heap
                // allocation is needed for the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Calls the static valueOf, which matches a constant name exactly. For example,
                // "Invalid" returns the Invalid constant. A name that matches no constant, such as
                // "invalid", makes the Java side throw instead of returning a value.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Without this delete, each call would leave a Java string reference in the
                // thread's local reference table until control returned to Java.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$HoldPrintType']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType[] Values ()
        {
            try {
                // Calls the static values() method with no arguments, which returns a Java array
                // of every constant in declaration order.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;", null);
                // GetArray copies each element into a new managed array of wrappers and releases
                // the Java array reference, so later changes to the returned array do not affect
                // Java.
                return (global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderHoldPrintType));
            } finally {
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']"
    [global::Android.Runtime.Register("com/mivadex/starioextension/ICommandBuilder$LabelType", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderLabelType : global::Java.Lang.Enum
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']/field[@name='Invalid']"
        [Register("Invalid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderLabelType Invalid {
            // The label constants follow the same pattern as the hold-print ones: each property
            // does a fresh JNI static-field read and then a handle transfer.
            get {
                var __v = _members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/ICommandBuilder$LabelType;");
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderLabelType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']/field[@name='Valid']"
        [Register("Valid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderLabelType Valid {
            get {
                var __v = _members.StaticFields.GetObjectValue ("Valid.Lcom/mivadex/starioextension/ICommandBuilder$LabelType;");
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderLabelType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']/field[@name='ValidWithDetection']"
        [Register("ValidWithDetection")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderLabelType ValidWithDetection {
            // Reads the third label constant. Its JNI key carries the full name ValidWithDetection
            // and the LabelType descriptor.
            get {
                var __v = _members.StaticFields.GetObjectValue ("ValidWithDetection.Lcom/mivadex/starioextension/ICommandBuilder$LabelType;");
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderLabelType>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Hides the base class_ref and returns the LabelType class handle, the same handle that
        /// ThresholdClass returns.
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
        /// Used only by the runtime to wrap a LabelType reference from Java, so callers cannot
        /// create label constants.
        /// </summary>
        internal CommandBuilderLabelType (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds this wrapper to ICommandBuilder$LabelType. A mismatch with the Java name would
        /// break every property and method in this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$LabelType", typeof (CommandBuilderLabelType));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$LabelType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderLabelType ValueOf (string p0)
        {
            // Converts the name into a Java string that must be released. The finally block below
            // deletes it whether valueOf returns or throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // valueOf matches names exactly. "ValidWithDetection" resolves to the constant,
                // while any other spelling or case makes the Java side throw.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$LabelType;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderLabelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$LabelType']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$LabelType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderLabelType[] Values ()
        {
            try {
                // Calls values() with a null argument pointer because the method takes no
                // parameters.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/ICommandBuilder$LabelType;", null);
                // Converts the Java array into a managed CommandBuilderLabelType array. The Java
                // array reference is released during the conversion.
                return (global::Com.Mivadex.Starioextension.CommandBuilderLabelType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderLabelType));
            } finally {
            }
        }

    }
}
