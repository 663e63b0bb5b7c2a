/*
 * Exposes the Java class com.mivadex.starioextension.PresenterSetting and its nested Java enums
 * Mode and PaperRetractFunction to managed code. Every member reaches Java through a
 * JniPeerMembers table keyed by the Java type name. Each call passes a string of the form
 * name.signature that identifies the field or method to look up. A PresenterSetting holds a mode,
 * a paper retract function and an int paper hold time, each read and written by calling the
 * matching Java getter or setter, so nothing is stored on the managed side. Enum constants are
 * fetched from Java static fields on each access rather than kept in C# fields.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Mivadex.Starioextension
{

    [global::Android.Runtime.RegisterAttribute ("com/mivadex/starioextension/PresenterSetting", DoNotGenerateAcw=true)]
    public sealed class PresenterSetting : global::Java.Lang.Object {

        /// <summary>
        /// Handle of the Java class, resolved through _members; it hides the inherited class_ref
        /// with this type's own.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both Threshold members report this exact Java class and managed type to the
        /// Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Resolves the Java class by name. Every instance method, static method and static field
        /// access in this class goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/PresenterSetting", typeof (PresenterSetting));

        /// <summary>
        /// Wraps an existing Java reference; transfer states whether this wrapper takes over that
        /// reference.
        /// </summary>
        internal PresenterSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java PresenterSetting through its no-argument constructor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe PresenterSetting () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // If a handle is already set before this body runs, the Java object already exists, so
            // no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creation is split into steps. StartCreateInstance builds the Java object,
                // SetHandle binds it to this wrapper and takes over its local reference, and
                // FinishCreateInstance completes the pairing. The order matters because the finish
                // step receives this wrapper with its handle already set.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Managed view of the Java enum whose constants are exposed here as LoopHold, NoLoopHold
        /// and NoLoopNoHold.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("com/mivadex/starioextension/PresenterSetting$Mode", DoNotGenerateAcw=true)]
        public sealed class Mode : global::Java.Lang.Enum {

            [global::Android.Runtime.RegisterAttribute ("LoopHold")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.Mode LoopHold {
                get {
                    // Reads the static field named before the dot, with the type after it. Each
                    // access makes a JNI call, and the returned local reference is handed to the
                    // wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.Mode> (_members.StaticFields.GetObjectValue ("LoopHold.Lcom/mivadex/starioextension/PresenterSetting$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("NoLoopHold")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.Mode NoLoopHold {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.Mode> (_members.StaticFields.GetObjectValue ("NoLoopHold.Lcom/mivadex/starioextension/PresenterSetting$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("NoLoopNoHold")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.Mode NoLoopNoHold {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.Mode> (_members.StaticFields.GetObjectValue ("NoLoopNoHold.Lcom/mivadex/starioextension/PresenterSetting$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used when a Java reference to a Mode constant is wrapped, as the properties above
            /// do.
            /// </summary>
            internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/PresenterSetting$Mode", typeof (Mode));

            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/PresenterSetting$Mode;", "")]
            public static unsafe global::Com.Mivadex.Starioextension.PresenterSetting.Mode ValueOf (string p0)
            {
                // The managed name becomes a Java string, whose local reference is deleted in
                // finally even if valueOf throws.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // Java's Enum.valueOf matches the exact constant name. "LoopHold" gives
                    // LoopHold, while an unknown name or one in a different case fails on the Java
                    // side.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/PresenterSetting$Mode;", __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/mivadex/starioextension/PresenterSetting$Mode;", "")]
            public static unsafe global::Com.Mivadex.Starioextension.PresenterSetting.Mode[] Values ()
            {
                    // Returns the constants in their Java declaration order. The Java array is
                    // converted to a managed array, and its local reference is released.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/PresenterSetting$Mode;", null);
                    return (global::Com.Mivadex.Starioextension.PresenterSetting.Mode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.PresenterSetting.Mode));
            }

        }

        /// <summary>
        /// Managed view of the Java enum whose constants are exposed as Disable, Eject and Retract;
        /// it follows the same pattern as Mode.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("com/mivadex/starioextension/PresenterSetting$PaperRetractFunction", DoNotGenerateAcw=true)]
        public sealed class PaperRetractFunction : global::Java.Lang.Enum {

            [global::Android.Runtime.RegisterAttribute ("Disable")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction Disable {
                get {
                    // As with Mode's constants, the value is fetched from the Java static field on
                    // every access, not cached.
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction> (_members.StaticFields.GetObjectValue ("Disable.Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("Eject")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction Eject {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction> (_members.StaticFields.GetObjectValue ("Eject.Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("Retract")]
            public static global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction Retract {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction> (_members.StaticFields.GetObjectValue ("Retract.Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal PaperRetractFunction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/PresenterSetting$PaperRetractFunction", typeof (PaperRetractFunction));

            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;", "")]
            public static unsafe global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction ValueOf (string p0)
            {
                // Same pattern as Mode.ValueOf. The name must match a constant exactly, e.g.
                // "Eject", and the Java string is freed afterwards.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;", __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;", "")]
            public static unsafe global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction[] Values ()
            {
                    // A single JNI call yields all the enum's constants as a managed array.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;", null);
                    return (global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction));
            }

        }

        /// <summary>
        /// Int value kept only in the Java object. The getter and setter each make one JNI call,
        /// and no range check is done in this code.
        /// </summary>
        public unsafe int PaperHoldTime {
            [global::Android.Runtime.RegisterAttribute ("getPaperHoldTime", "()I", "")]
            get {
                const string __id = "getPaperHoldTime.()I";
                try {
            // InvokeAbstract calls dispatch virtually, so the implementation in the Java object's
            // own class runs.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            return __rm;
                } finally {
                }
            }
            [global::Android.Runtime.RegisterAttribute ("setPaperHoldTime", "(I)V", "")]
            set {
                const string __id = "setPaperHoldTime.(I)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The int is passed unchanged as the single argument of setPaperHoldTime(I)V.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns the current Mode constant as a wrapper that takes over the local reference from
        /// Java.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getMode", "()Lcom/mivadex/starioextension/PresenterSetting$Mode;", "")]
        public unsafe global::Com.Mivadex.Starioextension.PresenterSetting.Mode GetMode ()
        {
            const string __id = "getMode.()Lcom/mivadex/starioextension/PresenterSetting$Mode;";
            try {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Returns the current PaperRetractFunction constant; the local reference is handed to the
        /// wrapper just as in GetMode.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getPaperRetractFunction", "()Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;", "")]
        public unsafe global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction GetPaperRetractFunction ()
        {
            const string __id = "getPaperRetractFunction.()Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;";
            try {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// A null p0 is passed as a Java null, and how setMode handles it is decided on the Java
        /// side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("setMode", "(Lcom/mivadex/starioextension/PresenterSetting$Mode;)V", "")]
        public unsafe void SetMode (global::Com.Mivadex.Starioextension.PresenterSetting.Mode p0)
        {
            const string __id = "setMode.(Lcom/mivadex/starioextension/PresenterSetting$Mode;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps p0 reachable until the Java call returns, so garbage collection cannot
                // release its handle while Java still uses it.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same argument handling as SetMode: null becomes a Java null, and p0 is kept alive for
        /// the duration of the call.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("setPaperRetractFunction", "(Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;)V", "")]
        public unsafe void SetPaperRetractFunction (global::Com.Mivadex.Starioextension.PresenterSetting.PaperRetractFunction p0)
        {
            const string __id = "setPaperRetractFunction.(Lcom/mivadex/starioextension/PresenterSetting$PaperRetractFunction;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

    }
}
