/*
 * Binds the Java enum for peripheral channels, whose two constants, No1 and No2, are exposed as
 * static properties that read the Java fields on demand. ValueOf converts a name to a constant and
 * Values lists the constants. Both call the enum's static methods through the shared _members
 * table, which every member of the class uses.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
    /// <summary>
    /// Sealed, since a Java enum cannot be subclassed. Enum here is Java.Lang.Enum, brought in by
    /// the using directives.
    /// </summary>
    [Register("com/mivadex/starioextension/ICommandBuilder$PeripheralChannel", DoNotGenerateAcw = true)]
    public sealed class CommandBuilderPeripheralChannel : Enum {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/ICommandBuilder$PeripheralChannel", typeof(CommandBuilderPeripheralChannel));

        [Register("No1")]
        public static CommandBuilderPeripheralChannel No1 {
            get {
                // Each read asks JNI for the static field again. The returned local reference
                // passes to the wrapper through TransferLocalRef, so callers need not release
                // anything.
                return GetObject<CommandBuilderPeripheralChannel>(_members.StaticFields.GetObjectValue("No1.Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("No2")]
        public static CommandBuilderPeripheralChannel No2 {
            get {
                return GetObject<CommandBuilderPeripheralChannel>(_members.StaticFields.GetObjectValue("No2.Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Exposes the raw class handle held by the peer type, not a new reference, to other code
        /// in this assembly.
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
        /// Needed by the runtime to wrap Java objects; it only forwards the handle and its
        /// ownership mode to the base.
        /// </summary>
        internal CommandBuilderPeripheralChannel(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;", "")]
        public static unsafe CommandBuilderPeripheralChannel ValueOf(string p0) {
            // An unknown name makes Java's valueOf throw. The finally block still frees the string
            // created here, so a failed lookup leaks no local reference.
            System.IntPtr nativeP0 = JNIEnv.NewString(p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;", args);
                return GetObject<CommandBuilderPeripheralChannel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;", "")]
        public static unsafe CommandBuilderPeripheralChannel[] Values() {
            // values() takes no arguments, so no argument pointer is passed. The result is a local
            // reference to a Java array, which the next line converts.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;", null);
            return (CommandBuilderPeripheralChannel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CommandBuilderPeripheralChannel));
        }
    }
}
