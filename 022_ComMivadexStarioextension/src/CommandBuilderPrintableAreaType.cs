/*
 * Presents the Java enum for printable area types to managed code through five properties,
 * Standard and Type1 to Type4, each fetched from a Java static field when read. The shared
 * _members table, built once for the class, carries every field and method lookup. ValueOf and
 * Values call into the enum's static methods. The overrides near the end report this class's Java
 * handle and managed type to the Java.Lang.Object base.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
    [Register("com/mivadex/starioextension/ICommandBuilder$PrintableAreaType", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderPrintableAreaType : Enum {
        /// <summary>
        /// The first argument is the JNI class path and the second is the managed type; together
        /// they pair this wrapper with its Java class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/ICommandBuilder$PrintableAreaType", typeof(CommandBuilderPrintableAreaType));

        [Register("Standard")]
        public static CommandBuilderPrintableAreaType Standard {
            get {
                // The field named by this exact name and signature is resolved when the property
                // is read, so a mismatch with the Java class shows up as a failure at that read.
                return GetObject<CommandBuilderPrintableAreaType>(_members.StaticFields.GetObjectValue("Standard.Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Type1")]
        public static CommandBuilderPrintableAreaType Type1 {
            get {
                return GetObject<CommandBuilderPrintableAreaType>(_members.StaticFields.GetObjectValue("Type1.Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Type2")]
        public static CommandBuilderPrintableAreaType Type2 {
            get {
                return GetObject<CommandBuilderPrintableAreaType>(_members.StaticFields.GetObjectValue("Type2.Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Type3")]
        public static CommandBuilderPrintableAreaType Type3 {
            get {
                return GetObject<CommandBuilderPrintableAreaType>(_members.StaticFields.GetObjectValue("Type3.Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Type4")]
        public static CommandBuilderPrintableAreaType Type4 {
            get {
                return GetObject<CommandBuilderPrintableAreaType>(_members.StaticFields.GetObjectValue("Type4.Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The empty body is enough, because the base constructor stores the reference according to
        /// transfer.
        /// </summary>
        internal CommandBuilderPrintableAreaType(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {

        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;", "")]
        public static unsafe CommandBuilderPrintableAreaType ValueOf(string p0) {
            // The managed name has to become a Java string object before the call. The reference
            // created here is freed in finally, whether or not the call succeeds.
            System.IntPtr nativeP0 = JNIEnv.NewString(p0);
            try {
                // A single stack-allocated slot holds the string handle for the duration of the
                // static call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;", args);
                return GetObject<CommandBuilderPrintableAreaType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;", "")]
        public static unsafe CommandBuilderPrintableAreaType[] Values() {
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;", null);
            // GetArray takes ownership of the local array reference and wraps each element as this
            // type.
            return (CommandBuilderPrintableAreaType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CommandBuilderPrintableAreaType));
        }
    }
}
