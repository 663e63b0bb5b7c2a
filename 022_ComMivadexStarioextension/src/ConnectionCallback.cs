/*
 * Wraps a Java callback class so managed code can create instances and override its two
 * notifications. The public constructor either keeps an existing handle or builds a new Java
 * object tied to the managed object's runtime type. When Java calls onConnected or onDisconnected,
 * the static n_ methods are reached through delegates that the handler getters create once. They
 * look up the managed peer and call its virtual method, so a subclass override runs. Calling the
 * virtual methods from managed code goes to the Java implementation through _members instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ConnectionCallback']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ConnectionCallback", DoNotGenerateAcw = true)]
	public class ConnectionCallback : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ConnectionCallback", typeof (ConnectionCallback));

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

		protected ConnectionCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ConnectionCallback']/constructor[@name='ConnectionCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConnectionCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer. Making a second
			// one here would leave the first without its managed side.
			if (Handle != IntPtr.Zero)
				return;

		  try {
			JniObjectReference o;
			// Passing GetType() rather than this class lets a managed subclass get a Java instance
			// of its own class, so that Java's callbacks reach the subclass's overrides.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set between the start and finish steps, so the Java constructor runs
			// on an object that is already linked to this peer.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		  } finally {
		  }
		}

		static Delegate cb_onConnected_ZI;
#pragma warning disable 0169
		static Delegate GetOnConnected_ZIHandler ()
		{
			// The delegate is built the first time it is asked for, then kept in the static field
			// and reused for every later request.
			if (cb_onConnected_ZI == null)
				cb_onConnected_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_OnConnected_ZI);
			return cb_onConnected_ZI;
		}

		/// <summary>
		/// Java's boolean and int arguments arrive as p0 and p1. DoNotTransfer is used because the
		/// reference to this belongs to the JNI caller and must not be freed here.
		/// </summary>
		static void n_OnConnected_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			global::Com.Mivadex.Starioextension.ConnectionCallback __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ConnectionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnConnected (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_onDisconnected;
#pragma warning disable 0169
		static Delegate GetOnDisconnectedHandler ()
		{
			if (cb_onDisconnected == null)
				cb_onDisconnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDisconnected);
			return cb_onDisconnected;
		}

		static void n_OnDisconnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ConnectionCallback __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ConnectionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDisconnected ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ConnectionCallback']/method[@name='onConnected' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("onConnected", "(ZI)V", "GetOnConnected_ZIHandler")]
		public virtual unsafe void OnConnected (bool p0, int p1)
		{
			// The descriptor (ZI)V means a boolean and an int parameter with a void return,
			// matching p0 and p1.
			const string __id = "onConnected.(ZI)V";
		    try {
		        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		        __args [0] = new JniArgumentValue (p0);
		        __args [1] = new JniArgumentValue (p1);
				// InvokeVirtualVoidMethod picks non-virtual dispatch when the object is a managed
				// subclass. This way, an override that calls base reaches the Java implementation
				// instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ConnectionCallback']/method[@name='onDisconnected' and count(parameter)=0]"
		[Register ("onDisconnected", "()V", "GetOnDisconnectedHandler")]
		public virtual unsafe void OnDisconnected ()
		{
			const string __id = "onDisconnected.()V";
		    try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
