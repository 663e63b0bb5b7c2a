/*
 * Makes the Java enum for QR code levels usable from managed code. The four properties H, L, M and
 * Q each read a Java static field on access, and ValueOf and Values reach the enum's static
 * methods. All of them go through the single _members table. The override properties give the
 * Java.Lang.Object base the Java class and managed type it dispatches on.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
    /// <summary>
    /// Binds to the nested Java type by its binary name. No Java wrapper is generated, because the
    /// class comes from the Java library.
    /// </summary>
    [Register("com/mivadex/starioextension/ICommandBuilder$QrCodeLevel", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderQrCodeLevel : Enum {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/ICommandBuilder$QrCodeLevel", typeof(CommandBuilderQrCodeLevel));

        [Register("H")]
        public static CommandBuilderQrCodeLevel H {
            get {
                // Each read makes a fresh static field lookup through JNI and hands the local
                // reference to the wrapper, so nothing is cached on the managed side.
                return GetObject<CommandBuilderQrCodeLevel>(_members.StaticFields.GetObjectValue("H.Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("L")]
        public static CommandBuilderQrCodeLevel L {
            get {
                return GetObject<CommandBuilderQrCodeLevel>(_members.StaticFields.GetObjectValue("L.Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("M")]
        public static CommandBuilderQrCodeLevel M {
            get {
                return GetObject<CommandBuilderQrCodeLevel>(_members.StaticFields.GetObjectValue("M.Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Q")]
        public static CommandBuilderQrCodeLevel Q {
            get {
                return GetObject<CommandBuilderQrCodeLevel>(_members.StaticFields.GetObjectValue("Q.Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gives internal callers the Java class handle. It is the peer type's own reference rather
        /// than a fresh one.
        /// </summary>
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
        /// Only the runtime calls this, when it has a Java reference to wrap; transfer says whether
        /// the wrapper now owns the handle.
        /// </summary>
        internal CommandBuilderQrCodeLevel(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {

        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;", "")]
        public static unsafe CommandBuilderQrCodeLevel ValueOf(string p0) {
            // The Java string made here is a local reference. The finally block deletes it even if
            // valueOf throws for a name that matches no constant.
            System.IntPtr nativeP0 = JNIEnv.NewString(p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;", args);
                return GetObject<CommandBuilderQrCodeLevel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;", "")]
        public static unsafe CommandBuilderQrCodeLevel[] Values() {
            // No arguments are passed to values(). The returned array reference is handed to
            // GetArray, which takes ownership of it and builds a managed array of wrappers.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;", null);
            return (CommandBuilderQrCodeLevel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CommandBuilderQrCodeLevel));
        }
    }
}
