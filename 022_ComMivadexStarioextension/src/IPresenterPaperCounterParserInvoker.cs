/*
 * Wraps a Java object that implements com.mivadex.starioextension.IPresenterPaperCounterParser so
 * managed code can call it as the C# interface. It also holds the static callbacks through which
 * Java calls reach a managed implementation. The constructor checks the handle's class and keeps a
 * global reference to the object's runtime class. Each outgoing call looks up its JNI method ID
 * against that class on first use and caches it per instance. Dispose releases that class
 * reference and zeroes it.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Mivadex.Starioextension
{
    [Register("com/mivadex/starioextension/IPresenterPaperCounterParser", DoNotGenerateAcw=true)]
    internal class IPresenterPaperCounterParserInvoker : Java.Lang.Object, global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser
    {

        /// <summary>
        /// Binds the Java interface name to this type. java_class_ref, used by Validate, is the
        /// interface class itself, whereas class_ref below is the concrete class of the wrapped
        /// object.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IPresenterPaperCounterParser", typeof (IPresenterPaperCounterParserInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the wrapped object's concrete class, not the interface class, to the
        /// Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        public static new global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor takes the handle. A handle whose object does not
        /// implement the interface throws InvalidCastException naming both types instead of being
        /// wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.mivadex.starioextension.IPresenterPaperCounterParser"));
            return handle;
        }

        /// <summary>
        /// The zero check and reset keep a repeated Dispose from deleting the same global reference
        /// twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Global reference to the wrapped object's runtime class, against which every method ID is
        /// looked up. It is set in the constructor and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        public IPresenterPaperCounterParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference valid only in the current JNI frame. It is
            // promoted to a global reference for the wrapper's lifetime, and the local one is
            // freed at once.
            var jniClass = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (jniClass);
            JNIEnv.DeleteLocalRef (jniClass);
        }

        /// <summary>
        /// Delegate created on first request and reused for every later Java call of getCount.
        /// </summary>
        static Delegate cb_getCount;
#pragma warning disable 0169
        static Delegate GetGetCountHandler ()
        {
            if (cb_getCount == null)
                cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCount);
            return cb_getCount;
        }

        /// <summary>
        /// Entry point for a Java call of getCount on a managed implementation. It wraps the Java
        /// this without taking ownership of its handle and forwards to Count.
        /// </summary>
        static int n_GetCount (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Count;
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero means not looked up yet; the ID found on the first access is cached for this
        /// instance.
        /// </summary>
        IntPtr id_getCount;
        public int Count {
            get {
                if (id_getCount == IntPtr.Zero)
                    id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getCount);
            }
        }

        static Delegate cb_getCounter;
#pragma warning disable 0169
        static Delegate GetGetCounterHandler ()
        {
            if (cb_getCounter == null)
                cb_getCounter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCounter);
            return cb_getCounter;
        }

        static IntPtr n_GetCounter (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed Counter is turned into a new local JNI handle that the Java caller
            // receives.
            return JNIEnv.ToLocalJniHandle (__this.Counter);
        }
#pragma warning restore 0169

        IntPtr id_getCounter;
        public global::Com.Mivadex.Starioextension.PresenterPaperCounterParserCounter Counter {
            get {
                if (id_getCounter == IntPtr.Zero)
                    id_getCounter = JNIEnv.GetMethodID (class_ref, "getCounter", "()Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;");
                // TransferLocalRef hands the returned local reference to the wrapper, so the
                // caller has no JNI reference left to release.
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterPaperCounterParserCounter> (JNIEnv.CallObjectMethod (Handle, id_getCounter), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_createSendCommands;
#pragma warning disable 0169
        static Delegate GetCreateSendCommandsHandler ()
        {
            if (cb_createSendCommands == null)
                cb_createSendCommands = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateSendCommands);
            return cb_createSendCommands;
        }

        /// <summary>
        /// Calls the managed implementation through IPeripheralCommandParser and copies the
        /// returned bytes into a new Java byte array.
        /// </summary>
        static IntPtr n_CreateSendCommands (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (((global::Com.Mivadex.Starioextension.IPeripheralCommandParser) __this).CreateSendCommands ());
        }
#pragma warning restore 0169

        IntPtr id_createSendCommands;
        public byte[] CreateSendCommands ()
        {
            if (id_createSendCommands == IntPtr.Zero)
                id_createSendCommands = JNIEnv.GetMethodID (class_ref, "createSendCommands", "()[B");
            // The Java byte[] is copied into a new managed array, and its local reference is given
            // up in the process.
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_createSendCommands), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_parse_arrayBI;
#pragma warning disable 0169
        static Delegate GetParse_arrayBIHandler ()
        {
            if (cb_parse_arrayBI == null)
                cb_parse_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Parse_arrayBI);
            return cb_parse_arrayBI;
        }

        /// <summary>
        /// Wraps the Java array as a managed copy without owning it and calls Parse. It then writes
        /// the copy back into the Java array, so in-place changes by the managed parser are seen by
        /// the Java caller.
        /// </summary>
        static IntPtr n_Parse_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.ToLocalJniHandle (((global::Com.Mivadex.Starioextension.IPeripheralCommandParser) __this).Parse (p0, p1));
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_parse_arrayBI;
        public unsafe global::Com.Mivadex.Starioextension.PeripheralCommandParserParseResult Parse (byte[] p0, int p1)
        {
            if (id_parse_arrayBI == IntPtr.Zero)
                id_parse_arrayBI = JNIEnv.GetMethodID (class_ref, "parse", "([BI)Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;");
            // The managed bytes are copied into a new Java array, so the Java parse method works
            // on that copy, not on p0 itself.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                // Two JNI arguments in signature order: first the byte array, then the int p1.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                var __ret = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PeripheralCommandParserParseResult> (JNIEnv.CallObjectMethod (Handle, id_parse_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // Runs even when parse throws. It copies any changes the Java side made back into
                // p0, so a 4-byte p0 altered in Java returns altered, and then frees the temporary
                // array's local reference.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }

    }
}
