/*
 * Wraps Java objects that implement three Java interfaces so that managed code can call them
 * through JNI, and exposes a Java enum as a managed class. Each invoker checks the incoming handle
 * against its Java interface before the base constructor runs. It then keeps a global reference to
 * the object's own runtime class, looks up each method ID on first use, and calls through JNIEnv.
 * The static n_ methods serve the opposite direction: Java calls into a managed implementation,
 * and their delegates are created once and cached in static fields. Byte arrays passed to parse
 * are copied both ways, so writes made by the callee reach the caller.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using Com.Mivadex.Starioextension;

namespace Com.Mivadex.Starioextension
{
    /// <summary>
    /// RegisterAttribute is used to get JNI name of class. Anyway then you should use JNI name of class instead of full name.
    /// DoNotGenerateAcw is required to bind the protected interface.
    /// </summary>
    [Register("com/mivadex/starioextension/IPeripheralCommandParser", DoNotGenerateAcw = true)]
    class IPeripheralCommandParserInvoker : Java.Lang.Object, IPeripheralCommandParser
    {
        /// <summary>
        /// Peer members keyed to the Java interface name. Both java_class_ref and the
        /// JniPeerMembers override read from this one static instance.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/IPeripheralCommandParser", typeof(IPeripheralCommandParserInvoker));

        /// <summary>
        /// Global reference to the wrapped object's concrete class, not the interface. It is set in
        /// the constructor, and method IDs are looked up against it. Dispose deletes it and sets it
        /// back to zero.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// The interface class itself, used only by Validate for the instance-of check. It is
        /// distinct from class_ref, which is the object's runtime class.
        /// </summary>
        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Hands the base type the per-instance class reference instead of the interface class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Resolves a raw handle to a managed IPeripheralCommandParser. The transfer argument
        /// decides whether the caller's JNI reference is taken over or left alone.
        /// </summary>
        public static IPeripheralCommandParser GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPeripheralCommandParser>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument list, so a handle of the wrong type throws
        /// before the base class takes ownership of it. For example, a handle whose class does not
        /// implement the interface throws InvalidCastException with that class's actual name in the
        /// message.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.mivadex.starioextension.IPeripheralCommandParser'.");
            }
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after the delete means a second Dispose finds IntPtr.Zero and does not
        /// delete the same global reference twice. The base disposal runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass returns a local reference, which is only valid in the current JNI frame.
        /// It is promoted to a global reference so that later calls can use it. The local one is
        /// then deleted so it does not stay in the local reference table.
        /// </summary>
        public IPeripheralCommandParserInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        #region Public methods

        /// <summary>
        /// The delegate is static and shared by every instance. The method ID is an instance field
        /// because it is looked up on this object's own class.
        /// </summary>
        private static Delegate cb_createSendCommands;
        private IntPtr id_createSendCommands;

        /// <summary>
        /// Builds the wrapper delegate around n_CreateSendCommands the first time it is requested,
        /// then returns the cached one on later requests.
        /// </summary>
        private static Delegate GetCreateSendCommandsHandler()
        {
            if (cb_createSendCommands == null)
            {
                cb_createSendCommands = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_CreateSendCommands));
            }
            return cb_createSendCommands;
        }

        /// <summary>
        /// Entry point for Java calling a managed implementation. The receiver is resolved with
        /// DoNotTransfer, so Java keeps ownership of native__this. The returned managed bytes are
        /// copied into a new Java array, which is handed back to Java.
        /// </summary>
        private static IntPtr n_CreateSendCommands(IntPtr jnienv, IntPtr native__this)
        {
            IPeripheralCommandParser __this = Java.Lang.Object.GetObject<IPeripheralCommandParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.CreateSendCommands());
        }

        /// <summary>
        /// The signature "()[B" means no arguments and a byte-array result. TransferLocalRef lets
        /// GetArray release the local reference to the Java array once its contents are copied into
        /// the managed array.
        /// </summary>
        public byte[] CreateSendCommands()
        {
            if (id_createSendCommands == IntPtr.Zero)
            {
                id_createSendCommands = JNIEnv.GetMethodID(class_ref, "createSendCommands", "()[B");
            }
            return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_createSendCommands), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate cb_parse_arrayBI;
        private IntPtr id_parse_arrayBI;

        private static Delegate GetParse_arrayBIHandler()
        {
            if (cb_parse_arrayBI == null)
            {
                cb_parse_arrayBI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_Parse_arrayBI));
            }
            return cb_parse_arrayBI;
        }

        /// <summary>
        /// Copies the Java array into a managed array and calls Parse. It then copies the managed
        /// array back, so any bytes the managed parser changed become visible to the Java caller.
        /// The null check skips the copy-back when Java passed no array.
        /// </summary>
        private static IntPtr n_Parse_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IPeripheralCommandParser __this = Java.Lang.Object.GetObject<IPeripheralCommandParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Parse(p0, p1));
            if (p0 != null)
            {
                JNIEnv.CopyArray(p0, native_p0);
            }
            return __ret;
        }

        /// <summary>
        /// Calls the Java parse method with a byte array and an int, as the signature "([BI)"
        /// states, and receives a ParseResult. For example, with a 5-byte buffer, the bytes are
        /// copied into a new Java array before the call and copied back into p0 afterwards. Any
        /// writes made by the Java side therefore land in the caller's buffer.
        /// </summary>
        public unsafe PeripheralCommandParserParseResult Parse(byte[] p0, int p1)
        {
            if (id_parse_arrayBI == IntPtr.Zero)
            {
                id_parse_arrayBI = JNIEnv.GetMethodID(class_ref, "parse", "([BI)Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;");
            }
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // Arguments live on the stack only for this call. Their order must match the JNI
            // signature: the array first, then the int.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(p1);
            PeripheralCommandParserParseResult __ret;
            try
            {
                __ret = Java.Lang.Object.GetObject<PeripheralCommandParserParseResult>(JNIEnv.CallObjectMethod(Handle, id_parse_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // This runs in finally, so the copy-back and the release of the temporary Java
                // array happen even when the Java call throws. Both steps are skipped when p0 is
                // null.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
            return __ret;
        }

        #endregion
    }

    /// <summary>
    /// Invoker class for the Interface IPeripheralConnectParser.
    /// DoNotGenerateAcw is required to bind the protected interface.
    /// </summary>
    [Register("com/mivadex/starioextension/IPeripheralConnectParser", DoNotGenerateAcw = true)]
    class IPeripheralConnectParserInvoker : Java.Lang.Object, IPeripheralConnectParser, IPeripheralCommandParser
    {
        /// <summary>
        /// Peer members for the connect-parser interface. This invoker also implements
        /// IPeripheralCommandParser, so it carries its own copies of the createSendCommands and
        /// parse bindings alongside isConnected.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/IPeripheralConnectParser", typeof(IPeripheralConnectParserInvoker));

        private IntPtr class_ref;

        /// <summary>
        /// Used by Validate to reject handles whose class does not implement
        /// IPeripheralConnectParser.
        /// </summary>
        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IPeripheralConnectParser GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPeripheralConnectParser>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.mivadex.starioextension.IPeripheralConnectParser'.");
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same construction order as the command-parser invoker: validate the handle, take the
        /// base reference, then hold the runtime class globally and free the local class reference.
        /// </summary>
        public IPeripheralConnectParserInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        #region Public methods

        /// <summary>
        /// Static delegate cache plus a per-instance method ID, following the same split as the
        /// other bindings.
        /// </summary>
        private static Delegate cb_isConnected;
        private IntPtr id_isConnected;

        private static Delegate GetIsConnectedHandler()
        {
            if (cb_isConnected == null)
            {
                cb_isConnected = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsConnected));
            }
            return cb_isConnected;
        }

        /// <summary>
        /// Java-to-managed path for isConnected. It reads the managed property on the resolved
        /// object without taking ownership of the receiver handle.
        /// </summary>
        private static bool n_IsConnected(IntPtr jnienv, IntPtr native__this)
        {
            IPeripheralConnectParser __this = Java.Lang.Object.GetObject<IPeripheralConnectParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsConnected;
        }

        /// <summary>
        /// The signature "()Z" is a no-argument boolean method. The ID is looked up once per
        /// instance, and each read of the property makes a fresh Java call, so the value is not
        /// cached.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (id_isConnected == IntPtr.Zero)
                {
                    id_isConnected = JNIEnv.GetMethodID(class_ref, "isConnected", "()Z");
                }
                return JNIEnv.CallBooleanMethod(Handle, id_isConnected);
            }
        }

        private static Delegate cb_createSendCommands;
        private IntPtr id_createSendCommands;

        private static Delegate GetCreateSendCommandsHandler()
        {
            if (cb_createSendCommands == null)
            {
                cb_createSendCommands = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_CreateSendCommands));
            }
            return cb_createSendCommands;
        }

        private static IntPtr n_CreateSendCommands(IntPtr jnienv, IntPtr native__this)
        {
            IPeripheralConnectParser __this = Java.Lang.Object.GetObject<IPeripheralConnectParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The cast calls CreateSendCommands through IPeripheralCommandParser, the interface
            // that declares it, because the resolved object is typed as IPeripheralConnectParser.
            return JNIEnv.NewArray(((IPeripheralCommandParser)__this).CreateSendCommands());
        }

        /// <summary>
        /// Same lookup and call as in the command-parser invoker, but resolved against this
        /// object's class.
        /// </summary>
        public byte[] CreateSendCommands()
        {
            if (id_createSendCommands == IntPtr.Zero)
            {
                id_createSendCommands = JNIEnv.GetMethodID(class_ref, "createSendCommands", "()[B");
            }
            return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_createSendCommands), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate cb_parse_arrayBI;
        private IntPtr id_parse_arrayBI;

        private static Delegate GetParse_arrayBIHandler()
        {
            if (cb_parse_arrayBI == null)
            {
                cb_parse_arrayBI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_Parse_arrayBI));
            }
            return cb_parse_arrayBI;
        }

        /// <summary>
        /// Same copy-in, call, copy-back sequence as the command-parser callback. The call goes
        /// through the IPeripheralCommandParser view of the object.
        /// </summary>
        private static IntPtr n_Parse_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IPeripheralConnectParser __this = Java.Lang.Object.GetObject<IPeripheralConnectParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr __ret = JNIEnv.ToLocalJniHandle(((IPeripheralCommandParser)__this).Parse(p0, p1));
            if (p0 != null)
            {
                JNIEnv.CopyArray(p0, native_p0);
            }
            return __ret;
        }

        /// <summary>
        /// The result type in the signature is the ParseResult nested in IPeripheralCommandParser,
        /// which matches where parse is declared. The temporary Java array is released in finally,
        /// and for a null p0 both the release and the copy-back are skipped.
        /// </summary>
        public unsafe PeripheralCommandParserParseResult Parse(byte[] p0, int p1)
        {
            if (id_parse_arrayBI == IntPtr.Zero)
            {
                id_parse_arrayBI = JNIEnv.GetMethodID(class_ref, "parse", "([BI)Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;");
            }
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // Two stack slots, in signature order: the array handle, then the int.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            __args[1] = new JValue(p1);
            PeripheralCommandParserParseResult __ret;
            try
            {
                __ret = Java.Lang.Object.GetObject<PeripheralCommandParserParseResult>(JNIEnv.CallObjectMethod(Handle, id_parse_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
            return __ret;
        }

        #endregion
    }

    /// <summary>
    /// RegisterAttribute is used to get JNI name of class. Anyway then you should use JNI name of class instead of full name.
    /// DoNotGenerateAcw is required to bind the protected interface.
    /// </summary>
    [Register("com/mivadex/starioextension/IPresenterCommandBuilder", DoNotGenerateAcw = true)]
    class IPresenterCommandBuilderInvoker : Java.Lang.Object, IPresenterCommandBuilder
    {
        /// <summary>
        /// Peer members for the command-builder interface. Its bindings are methods that append
        /// operations to the Java builder, plus getCommands to read back the accumulated bytes.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/IPresenterCommandBuilder", typeof(IPresenterCommandBuilderInvoker));

        private IntPtr class_ref;

        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IPresenterCommandBuilder GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPresenterCommandBuilder>(handle, transfer);
        }

        /// <summary>
        /// Rejects handles that are not IPresenterCommandBuilder instances before the base
        /// constructor stores them.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.mivadex.starioextension.IPresenterCommandBuilder'.");
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Promotes the runtime class to a global reference, which the lazy method-ID lookups below
        /// depend on.
        /// </summary>
        public IPresenterCommandBuilderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        #region Public methods

        /// <summary>
        /// Cache for the no-argument, void appendClearPaperCounter binding.
        /// </summary>
        private static Delegate cb_appendClearPaperCounter;
        private IntPtr id_appendClearPaperCounter;

        private static Delegate GetAppendClearPaperCounterHandler()
        {
            if (cb_appendClearPaperCounter == null)
            {
                cb_appendClearPaperCounter = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_AppendClearPaperCounter));
            }
            return cb_appendClearPaperCounter;
        }

        /// <summary>
        /// Java calling into a managed builder. There is no return value and no argument to
        /// marshal.
        /// </summary>
        private static void n_AppendClearPaperCounter(IntPtr jnienv, IntPtr native__this)
        {
            IPresenterCommandBuilder __this = Java.Lang.Object.GetObject<IPresenterCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AppendClearPaperCounter();
        }

        /// <summary>
        /// The signature "()V" means the Java method takes nothing and returns nothing. The first
        /// call fills the method ID, and later calls reuse it.
        /// </summary>
        public void AppendClearPaperCounter()
        {
            if (id_appendClearPaperCounter == IntPtr.Zero)
            {
                id_appendClearPaperCounter = JNIEnv.GetMethodID(class_ref, "appendClearPaperCounter", "()V");
            }
            JNIEnv.CallVoidMethod(Handle, id_appendClearPaperCounter);
        }

        private static Delegate cb_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_;
        private IntPtr id_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_;

        private static Delegate GetAppendOperation_Lcom_mivadex_starioextension_PresenterSetting_Handler()
        {
            if (cb_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_ == null)
            {
                cb_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AppendOperation_Lcom_mivadex_starioextension_PresenterSetting_));
            }
            return cb_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_;
        }

        /// <summary>
        /// The PresenterSetting argument is resolved with DoNotTransfer, so the Java caller keeps
        /// ownership of that reference.
        /// </summary>
        private static void n_AppendOperation_Lcom_mivadex_starioextension_PresenterSetting_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IPresenterCommandBuilder __this = Java.Lang.Object.GetObject<IPresenterCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PresenterSetting p0 = Java.Lang.Object.GetObject<PresenterSetting>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AppendOperation(p0);
        }

        /// <summary>
        /// Passes the setting's existing handle rather than copying it. A null setting becomes
        /// IntPtr.Zero, which Java receives as null.
        /// </summary>
        public unsafe void AppendOperation(PresenterSetting p0)
        {
            if (id_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_ == IntPtr.Zero)
            {
                id_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_ = JNIEnv.GetMethodID(class_ref, "appendOperation", "(Lcom/mivadex/starioextension/PresenterSetting;)V");
            }
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_appendOperation_Lcom_mivadex_starioextension_PresenterSetting_, __args);
        }

        private static Delegate cb_getCommands;
        private IntPtr id_getCommands;

        private static Delegate GetGetCommandsHandler()
        {
            if (cb_getCommands == null)
            {
                cb_getCommands = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCommands));
            }
            return cb_getCommands;
        }

        /// <summary>
        /// Copies the managed builder's bytes into a new Java array for the Java caller.
        /// </summary>
        private static IntPtr n_GetCommands(IntPtr jnienv, IntPtr native__this)
        {
            IPresenterCommandBuilder __this = Java.Lang.Object.GetObject<IPresenterCommandBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetCommands());
        }

        /// <summary>
        /// Reads the accumulated command bytes from the Java builder as a managed copy. The local
        /// reference to the Java array is released by GetArray.
        /// </summary>
        public byte[] GetCommands()
        {
            if (id_getCommands == IntPtr.Zero)
            {
                id_getCommands = JNIEnv.GetMethodID(class_ref, "getCommands", "()[B");
            }
            return (byte[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getCommands), JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        #endregion
    }

    /// <summary>
    /// Binding of the enum IPresenterPaperCounterParser.Counter.
    /// </summary>
    [Register("com/mivadex/starioextension/IPresenterPaperCounterParser$Counter", DoNotGenerateAcw = true)]
    public sealed class PresenterPaperCounterParserCounter : Java.Lang.Enum
    {
        /// <summary>
        /// Peer members for the nested Java enum type. The static field and static method calls
        /// below are resolved through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/IPresenterPaperCounterParser$Counter", typeof(PresenterPaperCounterParserCounter));

        /// <summary>
        /// Each read fetches the static enum field through JNI, using the "name.signature" key
        /// form. The returned local reference is handed to GetObject with TransferLocalRef, so the
        /// wrapper takes it over.
        /// </summary>
        [Register("Print")]
        public static PresenterPaperCounterParserCounter Print
        {
            get
            {
                JniObjectReference __v = _members.StaticFields.GetObjectValue("Print.Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;");
                return Java.Lang.Object.GetObject<PresenterPaperCounterParserCounter>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same static-field read as Print, for the Retract constant.
        /// </summary>
        [Register("Retract")]
        public static PresenterPaperCounterParserCounter Retract
        {
            get
            {
                JniObjectReference __v = _members.StaticFields.GetObjectValue("Retract.Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;");
                return Java.Lang.Object.GetObject<PresenterPaperCounterParserCounter>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Unlike the invokers, the enum keeps no per-instance class reference. Its class handle
        /// comes straight from the static peer members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal, so wrappers are created only by binding lookups such as GetObject and not by
        /// arbitrary callers.
        /// </summary>
        internal PresenterPaperCounterParserCounter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java string from p0 and calls the enum's static valueOf. The temporary string
        /// is deleted in finally, even when valueOf throws, which standard Java enums do for a name
        /// matching no constant. For example, ValueOf("Print") resolves the same Java constant that
        /// the Print property reads.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;", "")]
        public static unsafe PresenterPaperCounterParserCounter ValueOf(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;", __args);
                return Java.Lang.Object.GetObject<PresenterPaperCounterParserCounter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// values takes no arguments, so null is passed for the argument list. The returned Java
        /// array is converted into a managed array of enum wrappers, and its local reference is
        /// released.
        /// </summary>
        [Register("values", "()[Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;", "")]
        public static unsafe PresenterPaperCounterParserCounter[] Values()
        {
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;", null);
            return (PresenterPaperCounterParserCounter[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(PresenterPaperCounterParserCounter));
        }
    }
}
