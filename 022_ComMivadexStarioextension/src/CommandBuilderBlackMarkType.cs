/*
 * Exposes the Java enum ICommandBuilder$BlackMarkType to C# as a sealed Java.Lang.Enum wrapper
 * with three constants: Invalid, Valid and ValidWithDetection. Each constant property calls a
 * private Create method, which reads the matching Java static field through the shared _members
 * table and wraps the JNI local reference it gets back. ValueOf and Values call the Java enum's
 * static valueOf and values methods through the same table. Every Java lookup in the class depends
 * on _members.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using System;


namespace Com.Mivadex.Starioextension
{
    /// <summary>
    /// Binds this type to the existing Java nested class. DoNotGenerateAcw keeps the Android build
    /// from emitting a Java wrapper for it, because the Java side already defines the enum.
    /// </summary>
    [global::Android.Runtime.Register("com/mivadex/starioextension/ICommandBuilder$BlackMarkType", DoNotGenerateAcw=true)]
    public sealed class CommandBuilderBlackMarkType : global::Java.Lang.Enum {
        /// <summary>
        /// Hides the base class_ref, so callers that need this enum's JNI class handle get it from
        /// _members instead of from Java.Lang.Enum.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static CommandBuilderBlackMarkType CreateInvalid ()
        {
            // Reads the Java static field on every call; nothing is cached here. The lookup string
            // is the field name and its JNI type signature joined by a dot. TransferLocalRef hands
            // the local reference over to the returned wrapper.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderBlackMarkType> (_members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Register maps this property to the Java constant named Invalid. ValueOf expects that
        /// Java name, not the C# property name.
        /// </summary>
        [Register ("Invalid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderBlackMarkType Invalid {
            get { return CreateInvalid (); }
        }

        static CommandBuilderBlackMarkType CreateValid ()
        {
            // Uses the same per-call field read as CreateInvalid, here for the Java field Valid.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderBlackMarkType> (_members.StaticFields.GetObjectValue ("Valid.Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("Valid")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderBlackMarkType Valid {
            get { return CreateValid (); }
        }

        static CommandBuilderBlackMarkType CreateValidWithDetection ()
        {
            // Reads the Java field ValidWithDetection. ValueOf("ValidWithDetection") resolves to
            // the same constant.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderBlackMarkType> (_members.StaticFields.GetObjectValue ("ValidWithDetection.Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("ValidWithDetection")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderBlackMarkType ValidWithDetection {
            get { return CreateValidWithDetection (); }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the shared member table, so inherited instance members resolve against this
            // enum's Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java
            // class and which managed type this wrapper represents. Both values come from
            // _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. Because it is internal, outside code cannot create
        /// constants that do not come from Java.
        /// </summary>
        internal CommandBuilderBlackMarkType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBlackMarkType ValueOf (string p0)
        {
            // The name is turned into a Java string and passed as the single argument to Java
            // valueOf. Its local reference is deleted in finally, so it is freed even when the
            // Java call throws, for example on a name that matches no constant.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;", __args);
                return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderBlackMarkType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBlackMarkType[] Values ()
        {
            try {
                // Calls Java values() with no arguments. The resulting Java array is copied into a
                // managed array of wrappers, and its local reference is handed over with
                // TransferLocalRef.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;", null);
                return (Com.Mivadex.Starioextension.CommandBuilderBlackMarkType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Mivadex.Starioextension.CommandBuilderBlackMarkType));
            } finally {
            }
        }

        /// <summary>
        /// Built once for the type from the Java class name; the $ marks BlackMarkType as nested
        /// inside ICommandBuilder.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$BlackMarkType", typeof (CommandBuilderBlackMarkType));
    }
}
