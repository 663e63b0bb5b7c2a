/*
 * Wraps an existing Java class as a .NET peer with no behaviour of its own beyond JNI wiring; one
 * shared peer-members object supplies the Java class handle and managed type that the base object
 * uses when binding instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Mivadex.Starioextension
{
    /// <summary>
    /// With no callable wrapper generated, the named Java class must already exist on the Android
    /// side.
    /// </summary>
    [Register("com/mivadex/starioextension/StarBluetoothManagerFactory", DoNotGenerateAcw = true)]
    public class StarBluetoothManagerFactory : Java.Lang.Object
    {
        /// <summary>
        /// class_ref, ThresholdClass and JniPeerMembers all read from this one static instance.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/mivadex/starioextension/StarBluetoothManagerFactory", typeof(StarBluetoothManagerFactory));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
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
        /// Wraps an existing Java reference; transfer states whether this peer takes ownership of
        /// the handle.
        /// </summary>
        protected StarBluetoothManagerFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
