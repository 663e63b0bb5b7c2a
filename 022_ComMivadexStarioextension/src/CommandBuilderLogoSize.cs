/*
 * Gives managed code access to a Java enum nested inside the command builder interface, as a
 * sealed subclass of Java.Lang.Enum. Enum resolves to that type because System is not imported.
 * Every member goes through the one shared _members table. The four constant properties read Java
 * static fields, ValueOf and Values call the enum's static methods, and the threshold overrides
 * tell the base wrapper which Java class this is. Nothing else is cached, so each access makes a
 * new JNI call.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
    /// <summary>
    /// The registered name must match the Java binary name, with $ for the nested type, or lookups
    /// fail at runtime. DoNotGenerateAcw stops the build from emitting a Java wrapper for a class
    /// that already exists.
    /// </summary>
    [Register("com/mivadex/starioextension/ICommandBuilder$LogoSize", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderLogoSize : Enum {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/ICommandBuilder$LogoSize", typeof(CommandBuilderLogoSize));

        [Register("DoubleHeight")]
        public static CommandBuilderLogoSize DoubleHeight {
            get {
                // The key joins the field name and its JNI type signature after a dot.
                // TransferLocalRef hands the local reference returned by GetObjectValue to the
                // wrapper, which releases it, so repeated reads do not pile up local references.
                return GetObject<CommandBuilderLogoSize>(_members.StaticFields.GetObjectValue("DoubleHeight.Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DoubleWidth")]
        public static CommandBuilderLogoSize DoubleWidth {
            get {
                return GetObject<CommandBuilderLogoSize>(_members.StaticFields.GetObjectValue("DoubleWidth.Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DoubleWidthDoubleHeight")]
        public static CommandBuilderLogoSize DoubleWidthDoubleHeight {
            get {
                return GetObject<CommandBuilderLogoSize>(_members.StaticFields.GetObjectValue("DoubleWidthDoubleHeight.Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Normal")]
        public static CommandBuilderLogoSize Normal {
            get {
                return GetObject<CommandBuilderLogoSize>(_members.StaticFields.GetObjectValue("Normal.Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;").Handle, JniHandleOwnership.TransferLocalRef);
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

        internal CommandBuilderLogoSize(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {

        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;", "")]
        public static unsafe CommandBuilderLogoSize ValueOf(string p0) {
            // NewString makes a local Java string that must be freed. The finally block frees it
            // even when valueOf throws, as a Java enum's valueOf does for a name that matches no
            // constant.
            System.IntPtr nativeP0 = JNIEnv.NewString(p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;", args);
                return GetObject<CommandBuilderLogoSize>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;", "")]
        public static unsafe CommandBuilderLogoSize[] Values() {
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;", null);
            // The Java array comes back as a local reference, which GetArray takes over while
            // turning each element into a managed wrapper of this type.
            return (CommandBuilderLogoSize[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CommandBuilderLogoSize));
        }
    }
}
