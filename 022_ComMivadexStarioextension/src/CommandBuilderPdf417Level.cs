/*
 * Wraps the Java enum for PDF417 levels so managed code can pass its constants to the command
 * builder. Each of the nine Ecc properties fetches a Java static field on every read and wraps the
 * result through GetObject. ValueOf and Values call the enum's static methods through the same
 * shared _members table. The overrides of JniPeerMembers, ThresholdClass and ThresholdType point
 * the Java.Lang.Object base at this Java class, so base-class calls resolve against it rather than
 * a parent type.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
    [Register("com/mivadex/starioextension/ICommandBuilder$Pdf417Level", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderPdf417Level : Enum {
        /// <summary>
        /// Static and readonly, so one table serves every property and method of this type.
        /// Changing the class path here redirects all of them.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/ICommandBuilder$Pdf417Level", typeof(CommandBuilderPdf417Level));

        [Register("ECC0")]
        public static CommandBuilderPdf417Level Ecc0 {
            get {
                // The Register attribute holds the bare Java field name, while the lookup string
                // adds the JNI type descriptor. Both must name the same Java field, here ECC0.
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC0.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC1")]
        public static CommandBuilderPdf417Level Ecc1 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC1.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC2")]
        public static CommandBuilderPdf417Level Ecc2 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC2.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC3")]
        public static CommandBuilderPdf417Level Ecc3 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC3.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC4")]
        public static CommandBuilderPdf417Level Ecc4 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC4.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC5")]
        public static CommandBuilderPdf417Level Ecc5 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC5.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC6")]
        public static CommandBuilderPdf417Level Ecc6 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC6.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC7")]
        public static CommandBuilderPdf417Level Ecc7 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC7.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ECC8")]
        public static CommandBuilderPdf417Level Ecc8 {
            get {
                return GetObject<CommandBuilderPdf417Level>(_members.StaticFields.GetObjectValue("ECC8.Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;").Handle, JniHandleOwnership.TransferLocalRef);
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
        /// Internal, because the runtime builds these wrappers only from an existing Java
        /// reference. There is no public way to make a new constant, in line with Java's rule that
        /// enum instances exist only as declared.
        /// </summary>
        internal CommandBuilderPdf417Level(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {

        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;", "")]
        public static unsafe CommandBuilderPdf417Level ValueOf(string p0) {
            // The string reference is created before the try, so the finally block runs only once
            // it exists. It is deleted there whether valueOf returns or throws for an unknown
            // name.
            System.IntPtr nativeP0 = JNIEnv.NewString(p0);
            try {
                // One argument slot on the stack; stackalloc is why the method needs the unsafe
                // modifier. The slot lives only for the duration of the call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;", args);
                return GetObject<CommandBuilderPdf417Level>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;", "")]
        public static unsafe CommandBuilderPdf417Level[] Values() {
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;", null);
            // GetArray takes over the returned array reference and builds a managed array. The
            // cast is needed because GetArray returns a general Array.
            return (CommandBuilderPdf417Level[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CommandBuilderPdf417Level));
        }
    }
}
