/*
 * Exposes four Java enums nested in the Java BBDeviceController class as sealed managed wrappers
 * deriving from Java.Lang.Enum: EncryptionKeyUsage, EncryptionMethod, EncryptionPaddingMethod and
 * Error. Each wrapper keeps one static JniPeerMembers table built from the JNI class name, and
 * every constant, getter and static method goes through that table. Each constant property reads
 * the matching Java static field on every access and wraps the returned local reference. Value
 * calls the Java getValue method on the wrapped constant, ValueOf maps a constant name to its
 * wrapper, and Values copies the full constant set into a managed array. No call order is
 * required, but every call needs the Java class to be loadable in the running process, since each
 * member reaches it through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice
{
    public partial class BBDeviceController : global::Java.Lang.Object {

        public sealed partial class EncryptionKeyUsage : global::Java.Lang.Enum {

            /// <summary>
            /// Member table for the Java class
            /// "com/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage", where the '$' marks a
            /// nested Java class. Every field read and method call below uses it, so if this name
            /// and the Java class name differ, each member fails at first use instead of at compile
            /// time.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage", typeof (EncryptionKeyUsage));

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionKeyUsage']/field[@name='TEK']"
            [global::Android.Runtime.Register ("TEK")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage Tek => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage> (_members.StaticFields.GetObjectValue ("TEK.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionKeyUsage']/field[@name='TPK']"
            [global::Android.Runtime.Register ("TPK")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage Tpk => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage> (_members.StaticFields.GetObjectValue ("TPK.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;").Handle, JniHandleOwnership.TransferLocalRef);

            /// <summary>
            /// Raw JNI handle of the Java class, read from the member table's peer type. It is
            /// internal, so other binding code in this assembly can use it when it needs the class
            /// itself rather than an instance.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Gives the Java.Lang.Object base this type's member table, so calls the base makes
            /// for inherited members resolve against the EncryptionKeyUsage Java class. The two
            /// attributes only hide the member from the debugger and IntelliSense.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// JNI class handle that the base binding code uses as the dispatch threshold for this
            /// type. It must name the same Java class as the member table, which is why it reads
            /// the same peer reference as class_ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Managed type paired with ThresholdClass. The base binding code compares an
            /// instance's runtime type against it to choose between virtual and non-virtual
            /// dispatch for inherited bound methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Called by the runtime when it wraps an existing Java constant, not by application
            /// code. The transfer value says what happens to javaReference: TransferLocalRef, as
            /// used by the properties here, hands ownership of the local reference to the new
            /// wrapper.
            /// </summary>
            internal EncryptionKeyUsage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionKeyUsage']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value {
                // Binds the getter to the Java method getValue with JNI signature "()I", meaning
                // no parameters and a Java int result. The empty third argument means no
                // connector, so managed code cannot override it.
                [global::Android.Runtime.Register ("getValue", "()I", "")]
                get {
                    // Lookup key in the form name, dot, JNI signature: "getValue" + "." + "()I".
                    // If either half differs from the Java method, the lookup throws at the first
                    // read of Value.
                    const string __id = "getValue.()I";
                    // No local references are created here, so there is nothing to release. A Java
                    // exception thrown by getValue propagates out of the getter unchanged.
                    try {
                        // Performs a plain virtual call of getValue on this Java object and
                        // returns its int. That int is whatever the Java enum defines, and it is a
                        // different call from the ordinal the Java.Lang.Enum base exposes.
                        return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                    } finally {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionKeyUsage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage ValueOf (string name) {
                // Copies the managed name into a new Java string and returns a JNI local reference
                // to it. The reference must be freed by the finally block below, because JNI local
                // reference tables have a fixed capacity.
                IntPtr native_name = JNIEnv.NewString (name);
                // Everything that follows the string's creation sits inside this try, so the
                // string reference is released even if valueOf throws.
                try {
                    // One argument slot on the stack for the single String parameter. The memory
                    // is reclaimed when the method returns, and taking its pointer is why the
                    // method is marked unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Puts the Java string handle, not the managed string, into the argument slot,
                    // since JNI passes objects by reference handle.
                    __args [0] = new JniArgumentValue (native_name);
                    // Calls the static Java valueOf with signature
                    // "(Ljava/lang/String;)L...$EncryptionKeyUsage;", which takes one String and
                    // returns the enum type. A name that matches no constant makes the Java side
                    // throw IllegalArgumentException, which surfaces here. For example, "TEK"
                    // matches, while "tek" does not, because the match is case-sensitive.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;", __args);
                    // Wraps the returned constant and, through TransferLocalRef, hands the wrapper
                    // ownership of the local reference from the call, so it is not deleted here.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the Java string created at the top. It runs on both the success path
                    // and the exception path, so repeated lookups do not accumulate local
                    // references.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionKeyUsage']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage[] Values () {
                // Key for the static Java values() method. Its signature "()[L...;" means no
                // parameters and an array of the enum type as the result, where '[' marks the
                // array.
                const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionKeyUsage;";
                // Only one local reference is produced, and GetArray takes ownership of it, so no
                // cleanup is written here.
                try {
                    // Passing null as the argument pointer matches the empty parameter list.
                    // Java's values() returns a fresh array on each call, so the result can be
                    // changed without affecting later calls.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // Converts the Java array into a managed array whose elements are wrapped as
                    // EncryptionKeyUsage, taking the array's local reference. The cast is needed
                    // because GetArray returns an untyped Array. The element order follows Java's
                    // declaration order, for example TEK before TPK if they are declared that way.
                    return (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionKeyUsage));
                } finally {
                }
            }

        }

        /// <summary>
        /// Maps this managed class to the named Java enum. DoNotGenerateAcw=true stops the build
        /// from generating an Android callable wrapper, because the Java class already exists in
        /// the bound library.
        /// </summary>
        [global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$EncryptionMethod", DoNotGenerateAcw=true)]
        public sealed class EncryptionMethod : global::Java.Lang.Enum {

            /// <summary>
            /// Member table for the Java class BBDeviceController$EncryptionMethod. The nine
            /// constant properties above and the members below all resolve their JNI field and
            /// method IDs through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$EncryptionMethod", typeof (EncryptionMethod));

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='AES_CBC']"
            [global::Android.Runtime.Register ("AES_CBC")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod AesCbc => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("AES_CBC.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='AES_CMAC']"
            [global::Android.Runtime.Register ("AES_CMAC")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod AesCmac => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("AES_CMAC.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='AES_ECB']"
            [global::Android.Runtime.Register ("AES_ECB")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod AesEcb => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("AES_ECB.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='MAC_ANSI_X9_19']"
            [global::Android.Runtime.Register ("MAC_ANSI_X9_19")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod MacAnsiX919 => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("MAC_ANSI_X9_19.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='MAC_ANSI_X9_9']"
            [global::Android.Runtime.Register ("MAC_ANSI_X9_9")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod MacAnsiX99 => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("MAC_ANSI_X9_9.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='MAC_METHOD_1']"
            [global::Android.Runtime.Register ("MAC_METHOD_1")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod MacMethod1 => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("MAC_METHOD_1.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='MAC_METHOD_2']"
            [global::Android.Runtime.Register ("MAC_METHOD_2")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod MacMethod2 => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("MAC_METHOD_2.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='TDES_CBC']"
            [global::Android.Runtime.Register ("TDES_CBC")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod TdesCbc => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("TDES_CBC.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/field[@name='TDES_ECB']"
            [global::Android.Runtime.Register ("TDES_ECB")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod TdesEcb => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (_members.StaticFields.GetObjectValue ("TDES_ECB.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            /// <summary>
            /// JNI class handle for EncryptionMethod, internal so that other binding code in this
            /// assembly can reach the class without going through an instance.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Lets the inherited Java.Lang.Enum members resolve against EncryptionMethod's Java
            /// class instead of the base enum class. It is hidden from debugger views and code
            /// completion.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Dispatch threshold class for EncryptionMethod. It reads the same peer reference as
            /// class_ref, so both always refer to one Java class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Threshold managed type for EncryptionMethod, compared with an instance's runtime
            /// type by the base binding code when it picks virtual or non-virtual dispatch.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java EncryptionMethod constant for the runtime. Ownership of
            /// javaReference follows the transfer value the caller passes.
            /// </summary>
            internal EncryptionMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value {
                // Binds the getter to Java getValue with signature "()I": no arguments and an int
                // result. The empty connector means the method cannot be overridden from managed
                // code.
                [global::Android.Runtime.Register ("getValue", "()I", "")]
                get {
                    // Same key format as elsewhere, but it is looked up in EncryptionMethod's own
                    // member table, so it finds that class's getValue, not EncryptionKeyUsage's.
                    const string __id = "getValue.()I";
                    // The call allocates no JNI references, so the finally has nothing to release.
                    // Java exceptions from getValue reach the caller.
                    try {
                        // Virtual call of getValue on the wrapped constant. For example, reading
                        // AesCbc.Value makes two JNI trips: one to fetch the AES_CBC field, and
                        // one to call getValue on it.
                        return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                    } finally {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod ValueOf (string name) {
                // Turns the managed name into a Java string local reference. Names must match the
                // Java constant spelling, such as "AES_CBC" rather than the managed property name
                // "AesCbc".
                IntPtr native_name = JNIEnv.NewString (name);
                // Starts the region whose finally releases native_name, whether valueOf returns or
                // throws.
                try {
                    // Stack storage for the single argument slot. Its pointer is only valid during
                    // this call, which is all the invoke needs.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the Java string's handle as the only argument.
                    __args [0] = new JniArgumentValue (native_name);
                    // Static call to EncryptionMethod.valueOf. An unknown name, such as "AesCbc",
                    // raises IllegalArgumentException from the Java side, which propagates out of
                    // this method.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;", __args);
                    // Wraps the returned constant, with the wrapper taking the call's local
                    // reference through TransferLocalRef.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the Java string in every case, so each ValueOf call creates no net
                    // local references apart from the one held by the returned wrapper.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionMethod']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod[] Values () {
                // Key for EncryptionMethod.values(), which takes no parameters and returns an
                // array of EncryptionMethod.
                const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionMethod;";
                // No cleanup is needed because GetArray below owns the only reference that is
                // created.
                try {
                    // Calls the static values() with no arguments. Each call returns a new Java
                    // array, so two calls yield independent managed arrays.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // Copies the Java array into a typed managed array, wrapping each element as
                    // EncryptionMethod. With the nine constants declared above, the result would
                    // hold nine elements in Java declaration order.
                    return (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionMethod));
                } finally {
                }
            }

        }

        /// <summary>
        /// Ties this class to the Java enum BBDeviceController$EncryptionPaddingMethod. No callable
        /// wrapper is generated, since the Java type is supplied by the bound library.
        /// </summary>
        [global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod", DoNotGenerateAcw=true)]
        public sealed class EncryptionPaddingMethod : global::Java.Lang.Enum {

            /// <summary>
            /// Member table for EncryptionPaddingMethod. The Pkcs7 and ZeroPadding properties read
            /// their Java static fields through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod", typeof (EncryptionPaddingMethod));

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionPaddingMethod']/field[@name='PKCS7']"
            [global::Android.Runtime.Register ("PKCS7")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod Pkcs7 => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod> (_members.StaticFields.GetObjectValue ("PKCS7.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionPaddingMethod']/field[@name='ZERO_PADDING']"
            [global::Android.Runtime.Register ("ZERO_PADDING")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod ZeroPadding => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod> (_members.StaticFields.GetObjectValue ("ZERO_PADDING.Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;").Handle, JniHandleOwnership.TransferLocalRef);

            /// <summary>
            /// Internal JNI class handle for EncryptionPaddingMethod, taken from the member table's
            /// peer type.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Supplies EncryptionPaddingMethod's member table to the base, so inherited enum calls
            /// target this Java class. It is hidden from tooling.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Threshold JNI class for dispatch decisions. It is kept identical to class_ref by
            /// reading the same peer reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Threshold managed type. The base compares it with the runtime type of an instance to
            /// decide how inherited bound methods are dispatched.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Runtime-only constructor that wraps an existing Java padding constant, with
            /// reference ownership set by transfer.
            /// </summary>
            internal EncryptionPaddingMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionPaddingMethod']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value {
                // Register data for getValue: "()I" means the getter takes nothing and returns a
                // Java int. The empty connector marks it as non-overridable.
                [global::Android.Runtime.Register ("getValue", "()I", "")]
                get {
                    // Method key resolved against EncryptionPaddingMethod's member table when
                    // Value is first read.
                    const string __id = "getValue.()I";
                    // Nothing is allocated on the JNI side, so the finally has no work to do.
                    // Exceptions thrown in Java pass through.
                    try {
                        // Returns the int from the Java getValue of this padding constant. For
                        // example, Pkcs7.Value and ZeroPadding.Value each cost a field read plus a
                        // method call across JNI.
                        return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                    } finally {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionPaddingMethod']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod ValueOf (string name) {
                // Creates the Java string for the constant name. Valid inputs are the Java names,
                // such as "PKCS7" or "ZERO_PADDING".
                IntPtr native_name = JNIEnv.NewString (name);
                // Protects the string reference, so it is freed even when valueOf throws.
                try {
                    // Single stack-allocated argument slot, matching valueOf's one parameter.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Stores the string handle as the call argument.
                    __args [0] = new JniArgumentValue (native_name);
                    // Static valueOf on the padding enum. "ZeroPadding" matches no Java constant
                    // and makes Java throw IllegalArgumentException, while "ZERO_PADDING" returns
                    // that constant.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;", __args);
                    // Wraps the result, with the wrapper taking ownership of the returned local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the name string on every path, balancing the NewString call above.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='EncryptionPaddingMethod']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;", "")]
            public static unsafe global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod[] Values () {
                // Key for the padding enum's values(): no parameters, returning an array of
                // EncryptionPaddingMethod.
                const string __id = "values.()[Lcom/lorbetix/bbdevice/BBDeviceController$EncryptionPaddingMethod;";
                // The only reference produced is handed to GetArray, so the finally has nothing to
                // release.
                try {
                    // Static call to values(). Java returns a new array each time, so changes made
                    // to one result are not seen by later callers.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // Builds a managed EncryptionPaddingMethod array from the Java array. With the
                    // two constants shown, it would have length 2, in Java declaration order.
                    return (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorbetix.Bbdevice.BBDeviceController.EncryptionPaddingMethod));
                } finally {
                }
            }

        }

        [global::Android.Runtime.Register ("com/lorbetix/bbdevice/BBDeviceController$Error", DoNotGenerateAcw=true)]
        public sealed partial class Error : global::Java.Lang.Enum
        {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='AUDIO_PERMISSION_DENIED']"
            [global::Android.Runtime.Register("AUDIO_PERMISSION_DENIED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error AudioPermissionDenied => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("AUDIO_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='BLE_SECURE_CONNECTION_NOT_SUPPORTED']"
            [global::Android.Runtime.Register("BLE_SECURE_CONNECTION_NOT_SUPPORTED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error BleSecureConnectionNotSupported => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("BLE_SECURE_CONNECTION_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='BLUETOOTH_LOCATION_PERMISSION_DENIED']"
            [global::Android.Runtime.Register("BLUETOOTH_LOCATION_PERMISSION_DENIED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error BluetoothLocationPermissionDenied => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("BLUETOOTH_LOCATION_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='BLUETOOTH_PERMISSION_DENIED']"
            [global::Android.Runtime.Register("BLUETOOTH_PERMISSION_DENIED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error BluetoothPermissionDenied => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("BLUETOOTH_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='BTV4_NOT_SUPPORTED']"
            [global::System.Obsolete(@"deprecated")]
            [global::Android.Runtime.Register("BTV4_NOT_SUPPORTED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error Btv4NotSupported => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("BTV4_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='CASHBACK_NOT_SUPPORTED']"
            [global::Android.Runtime.Register("CASHBACK_NOT_SUPPORTED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error CashbackNotSupported => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("CASHBACK_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='CHANNEL_BUFFER_FULL']"
            [global::Android.Runtime.Register("CHANNEL_BUFFER_FULL")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error ChannelBufferFull => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("CHANNEL_BUFFER_FULL.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='CMD_NOT_AVAILABLE']"
            [global::Android.Runtime.Register("CMD_NOT_AVAILABLE")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error CmdNotAvailable => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("CMD_NOT_AVAILABLE.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='COMM_ERROR']"
            [global::Android.Runtime.Register("COMM_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error CommError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("COMM_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='COMM_LINK_UNINITIALIZED']"
            [global::Android.Runtime.Register("COMM_LINK_UNINITIALIZED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error CommLinkUninitialized => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("COMM_LINK_UNINITIALIZED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='CONTACTLESS_ERROR']"
            [global::Android.Runtime.Register("CONTACTLESS_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error ContactlessError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("CONTACTLESS_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='CURRENT_APP_IS_NOT_THE_DEFAULT_NFC_SERVICE']"
            [global::Android.Runtime.Register("CURRENT_APP_IS_NOT_THE_DEFAULT_NFC_SERVICE")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error CurrentAppIsNotTheDefaultNfcService => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("CURRENT_APP_IS_NOT_THE_DEFAULT_NFC_SERVICE.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='DEVICE_BUSY']"
            [global::Android.Runtime.Register("DEVICE_BUSY")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error DeviceBusy => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("DEVICE_BUSY.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='FAIL_TO_START_AUDIO']"
            [global::Android.Runtime.Register("FAIL_TO_START_AUDIO")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error FailToStartAudio => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("FAIL_TO_START_AUDIO.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='FAIL_TO_START_BT']"
            [global::Android.Runtime.Register("FAIL_TO_START_BT")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error FailToStartBt => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("FAIL_TO_START_BT.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='FAIL_TO_START_SERIAL']"
            [global::Android.Runtime.Register("FAIL_TO_START_SERIAL")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error FailToStartSerial => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("FAIL_TO_START_SERIAL.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='FAIL_TO_START_USB']"
            [global::Android.Runtime.Register("FAIL_TO_START_USB")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error FailToStartUsb => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("FAIL_TO_START_USB.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='HARDWARE_NOT_SUPPORTED']"
            [global::Android.Runtime.Register("HARDWARE_NOT_SUPPORTED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error HardwareNotSupported => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("HARDWARE_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='INPUT_INVALID']"
            [global::Android.Runtime.Register("INPUT_INVALID")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error InputInvalid => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("INPUT_INVALID.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='INPUT_INVALID_FORMAT']"
            [global::Android.Runtime.Register("INPUT_INVALID_FORMAT")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error InputInvalidFormat => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("INPUT_INVALID_FORMAT.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='INPUT_OUT_OF_RANGE']"
            [global::Android.Runtime.Register("INPUT_OUT_OF_RANGE")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error InputOutOfRange => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("INPUT_OUT_OF_RANGE.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='INTEGRITY_CHECK_ERROR']"
            [global::Android.Runtime.Register("INTEGRITY_CHECK_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error IntegrityCheckError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("INTEGRITY_CHECK_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='INVALID_FUNCTION_IN_CURRENT_CONNECTION_MODE']"
            [global::Android.Runtime.Register("INVALID_FUNCTION_IN_CURRENT_CONNECTION_MODE")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error InvalidFunctionInCurrentConnectionMode => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("INVALID_FUNCTION_IN_CURRENT_CONNECTION_MODE.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='NFC_DISABLED']"
            [global::Android.Runtime.Register("NFC_DISABLED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error NfcDisabled => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("NFC_DISABLED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='NFC_NOT_SUPPORTED']"
            [global::Android.Runtime.Register("NFC_NOT_SUPPORTED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error NfcNotSupported => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("NFC_NOT_SUPPORTED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='NFC_PERMISSION_DENIED']"
            [global::Android.Runtime.Register("NFC_PERMISSION_DENIED")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error NfcPermissionDenied => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("NFC_PERMISSION_DENIED.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='NOT_COMPATIBLE_ERROR']"
            [global::Android.Runtime.Register("NOT_COMPATIBLE_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error NotCompatibleError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("NOT_COMPATIBLE_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='PAIRING_ERROR']"
            [global::Android.Runtime.Register("PAIRING_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error PairingError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("PAIRING_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='PAIRING_ERROR_ALREADY_PAIRED_WITH_ANOTHER_DEVICE']"
            [global::Android.Runtime.Register("PAIRING_ERROR_ALREADY_PAIRED_WITH_ANOTHER_DEVICE")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error PairingErrorAlreadyPairedWithAnotherDevice => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("PAIRING_ERROR_ALREADY_PAIRED_WITH_ANOTHER_DEVICE.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='PAIRING_ERROR_INCORRECT_PASSKEY']"
            [global::Android.Runtime.Register("PAIRING_ERROR_INCORRECT_PASSKEY")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error PairingErrorIncorrectPasskey => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("PAIRING_ERROR_INCORRECT_PASSKEY.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

            // Metadata.xml XPath field reference: path="/api/package[@name='com.lorbetix.bbdevice']/class[@name='BBDeviceController']/class[@name='Error']/field[@name='PCI_ERROR']"
            [global::Android.Runtime.Register("PCI_ERROR")]
            public static global::Com.Lorbetix.Bbdevice.BBDeviceController.Error PciError => global::Java.Lang.Object.GetObject<global::Com.Lorbetix.Bbdevice.BBDeviceController.Error>(_members.StaticFields.GetObjectValue("PCI_ERROR.Lcom/lorbetix/bbdevice/BBDeviceController$Error;").Handle, JniHandleOwnership.TransferLocalRef);

        }
    }
}
