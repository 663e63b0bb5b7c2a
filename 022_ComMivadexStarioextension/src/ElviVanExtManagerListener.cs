/*
 * Bridges a Java listener class, named by JNI path in the Register attributes, to managed code in
 * both directions. Each callback follows one pattern: a cached delegate field, a handler getter
 * named in the method's Register attribute, a static n_ method where calls from Java arrive, and a
 * public virtual method that managed subclasses override and that otherwise forwards the call to
 * the Java implementation. All JNI class and method lookups go through the shared static _members
 * table at the end of the class. Because the class is abstract, the internal invoker subclass
 * supplies a concrete type for wrapping Java instances that have no managed subclass.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExtManagerListener", DoNotGenerateAcw=true)]
	public abstract class ElviVanExtManagerListener : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the bound Java class, read from the shared _members table; the
		/// reference is owned by that table, not by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, which resolves Java methods by keys made of
		/// the name and JNI signature, such as "onPrinterOnline.()V".
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type mark where the binding ends and managed subclasses begin;
		/// the runtime compares them with an instance's real type when choosing how to dispatch a
		/// call into Java.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reported as this abstract type here; the invoker below overrides it with its own type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed wrapper is made for an existing Java object: javaReference is the
		/// JNI handle, and transfer says whether this wrapper takes over that reference or leaves
		/// it with the caller.
		/// </summary>
		protected ElviVanExtManagerListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/constructor[@name='ElviVanExtManagerListener' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ElviVanExtManagerListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call with IntPtr.Zero normally leaves Handle unset; if the runtime has
			// already attached a Java object, such as when the Java side created this peer, the
			// constructor returns without creating another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type from GetType(), so a managed
				// subclass gets its own Java-side class instead of the bound one; "()V" selects
				// the Java no-argument constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be attached before FinishCreateInstance runs, so that callbacks
				// made by the Java constructor can find this managed object; TransferLocalRef
				// hands the local reference over to this object, which then owns it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, completing the two-step
				// creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate built from n_OnAccessoryConnectFailure; it is created on first
		/// request and then reused, so later registrations get the same instance. Every cb_ field
		/// below follows this pattern for its own callback.
		/// </summary>
		static Delegate? cb_onAccessoryConnectFailure;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnAccessoryConnectFailure, so the runtime finds it by
		/// that name when it registers native methods for a managed subclass; no managed code in
		/// this class calls it.
		/// </summary>
		static Delegate GetOnAccessoryConnectFailureHandler ()
		{
			// CreateDelegate wraps the static method with the runtime's exception handling before
			// it is exposed to JNI; the _JniMarshal_PP_V cast fixes the shape as the env and
			// object handles only, with a void result.
			if (cb_onAccessoryConnectFailure == null)
				cb_onAccessoryConnectFailure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAccessoryConnectFailure);
			return cb_onAccessoryConnectFailure;
		}

		/// <summary>
		/// Entry point when Java calls onAccessoryConnectFailure on an object backed by a managed
		/// subclass: jnienv is the calling thread's JNI environment and native__this is the Java
		/// object.
		/// </summary>
		static void n_OnAccessoryConnectFailure (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object; DoNotTransfer because the reference
			// belongs to the JNI call frame, not to this method. The null-forgiving operator
			// assumes that a peer exists.
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a subclass override runs here.
			__this.OnAccessoryConnectFailure ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onAccessoryConnectFailure' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAccessoryConnectFailure", "()V", "GetOnAccessoryConnectFailureHandler")]
		public virtual unsafe void OnAccessoryConnectFailure ()
		{
			try {
				// Reached when managed code calls the method, including a subclass calling base;
				// the runtime uses the threshold type to choose a virtual or non-virtual Java
				// call, so a base call reaches the Java implementation instead of looping back
				// into n_OnAccessoryConnectFailure.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAccessoryConnectFailure.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same caching pattern as cb_onAccessoryConnectFailure, for the connect-success callback.
		/// </summary>
		static Delegate? cb_onAccessoryConnectSuccess;
#pragma warning disable 0169
		static Delegate GetOnAccessoryConnectSuccessHandler ()
		{
			if (cb_onAccessoryConnectSuccess == null)
				cb_onAccessoryConnectSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAccessoryConnectSuccess);
			return cb_onAccessoryConnectSuccess;
		}

		/// <summary>
		/// Java-to-managed hop for onAccessoryConnectSuccess; like every no-argument callback in
		/// this class, it only resolves the peer and calls the virtual method.
		/// </summary>
		static void n_OnAccessoryConnectSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAccessoryConnectSuccess ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onAccessoryConnectSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAccessoryConnectSuccess", "()V", "GetOnAccessoryConnectSuccessHandler")]
		public virtual unsafe void OnAccessoryConnectSuccess ()
		{
			try {
				// The key is the Java method name, a dot, then its JNI signature; it must match
				// the Register attribute exactly, or the lookup of the Java method fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAccessoryConnectSuccess.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Disconnect callback, built the same way as the two accessory callbacks above.
		/// </summary>
		static Delegate? cb_onAccessoryDisconnect;
#pragma warning disable 0169
		static Delegate GetOnAccessoryDisconnectHandler ()
		{
			if (cb_onAccessoryDisconnect == null)
				cb_onAccessoryDisconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAccessoryDisconnect);
			return cb_onAccessoryDisconnect;
		}

		static void n_OnAccessoryDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAccessoryDisconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onAccessoryDisconnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAccessoryDisconnect", "()V", "GetOnAccessoryDisconnectHandler")]
		public virtual unsafe void OnAccessoryDisconnect ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAccessoryDisconnect.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the one callback here that carries a byte array; it uses the
		/// _JniMarshal_PPL_V shape because the array arrives as a single object reference.
		/// </summary>
		static Delegate? cb_onBarcodeDataReceive_arrayB;
#pragma warning disable 0169
		static Delegate GetOnBarcodeDataReceive_arrayBHandler ()
		{
			if (cb_onBarcodeDataReceive_arrayB == null)
				cb_onBarcodeDataReceive_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBarcodeDataReceive_arrayB);
			return cb_onBarcodeDataReceive_arrayB;
		}

		/// <summary>
		/// native_p0 is a Java byte[] reference that belongs to the calling JNI frame.
		/// </summary>
		static void n_OnBarcodeDataReceive_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed byte[], and a null reference gives null.
			// For example, a Java array of 5 bytes becomes a managed array of length 5 with the
			// same values.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override receives the managed copy, not the Java array itself.
			__this.OnBarcodeDataReceive (p0);
			// Writes the managed array back into the Java array, so edits made by the override
			// appear on the Java side: if the override sets p0[0] to 0, Java sees 0 in element 0
			// after the call returns. Skipped when the array was null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onBarcodeDataReceive' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("onBarcodeDataReceive", "([B)V", "GetOnBarcodeDataReceive_arrayBHandler")]
		public virtual unsafe void OnBarcodeDataReceive (byte[] p0)
		{
			// Managed-to-Java direction: builds a new Java array, as a local reference, holding a
			// copy of p0.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				// A single JNI argument slot on the stack holding the array reference; the Java
				// call completes before this stack memory goes away.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBarcodeDataReceive.([B)V", this, __args);
			} finally {
				// Only a non-null p0 has a managed array to refresh and a local reference to free.
				if (p0 != null) {
				  // Copies back any changes the Java method made to its array argument, mirroring
				  // the copy-back in n_OnBarcodeDataReceive_arrayB.
				  JNIEnv.CopyArray (native_p0, p0);
				  // Frees the local reference only after the copy-back, since CopyArray still
				  // reads from it.
				  JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Barcode-reader connect callback, following the same no-argument pattern as the accessory
		/// callbacks.
		/// </summary>
		static Delegate? cb_onBarcodeReaderConnect;
#pragma warning disable 0169
		static Delegate GetOnBarcodeReaderConnectHandler ()
		{
			if (cb_onBarcodeReaderConnect == null)
				cb_onBarcodeReaderConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBarcodeReaderConnect);
			return cb_onBarcodeReaderConnect;
		}

		static void n_OnBarcodeReaderConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBarcodeReaderConnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onBarcodeReaderConnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onBarcodeReaderConnect", "()V", "GetOnBarcodeReaderConnectHandler")]
		public virtual unsafe void OnBarcodeReaderConnect ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBarcodeReaderConnect.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Barcode-reader disconnect callback, with the same cache, handler, n_ method and
		/// forwarding method.
		/// </summary>
		static Delegate? cb_onBarcodeReaderDisconnect;
#pragma warning disable 0169
		static Delegate GetOnBarcodeReaderDisconnectHandler ()
		{
			if (cb_onBarcodeReaderDisconnect == null)
				cb_onBarcodeReaderDisconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBarcodeReaderDisconnect);
			return cb_onBarcodeReaderDisconnect;
		}

		static void n_OnBarcodeReaderDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBarcodeReaderDisconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onBarcodeReaderDisconnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onBarcodeReaderDisconnect", "()V", "GetOnBarcodeReaderDisconnectHandler")]
		public virtual unsafe void OnBarcodeReaderDisconnect ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBarcodeReaderDisconnect.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback for onBarcodeReaderImpossible, wired like the other no-argument callbacks.
		/// </summary>
		static Delegate? cb_onBarcodeReaderImpossible;
#pragma warning disable 0169
		static Delegate GetOnBarcodeReaderImpossibleHandler ()
		{
			if (cb_onBarcodeReaderImpossible == null)
				cb_onBarcodeReaderImpossible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBarcodeReaderImpossible);
			return cb_onBarcodeReaderImpossible;
		}

		static void n_OnBarcodeReaderImpossible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBarcodeReaderImpossible ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onBarcodeReaderImpossible' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onBarcodeReaderImpossible", "()V", "GetOnBarcodeReaderImpossibleHandler")]
		public virtual unsafe void OnBarcodeReaderImpossible ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBarcodeReaderImpossible.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cash-drawer close callback; it and the open callback below share the no-argument
		/// pattern.
		/// </summary>
		static Delegate? cb_onCashDrawerClose;
#pragma warning disable 0169
		static Delegate GetOnCashDrawerCloseHandler ()
		{
			if (cb_onCashDrawerClose == null)
				cb_onCashDrawerClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCashDrawerClose);
			return cb_onCashDrawerClose;
		}

		static void n_OnCashDrawerClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCashDrawerClose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onCashDrawerClose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCashDrawerClose", "()V", "GetOnCashDrawerCloseHandler")]
		public virtual unsafe void OnCashDrawerClose ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCashDrawerClose.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onCashDrawerOpen;
#pragma warning disable 0169
		static Delegate GetOnCashDrawerOpenHandler ()
		{
			if (cb_onCashDrawerOpen == null)
				cb_onCashDrawerOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCashDrawerOpen);
			return cb_onCashDrawerOpen;
		}

		static void n_OnCashDrawerOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCashDrawerOpen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onCashDrawerOpen' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCashDrawerOpen", "()V", "GetOnCashDrawerOpenHandler")]
		public virtual unsafe void OnCashDrawerOpen ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCashDrawerOpen.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Printer cover close callback; the cover open callback after it is wired identically.
		/// </summary>
		static Delegate? cb_onPrinterCoverClose;
#pragma warning disable 0169
		static Delegate GetOnPrinterCoverCloseHandler ()
		{
			if (cb_onPrinterCoverClose == null)
				cb_onPrinterCoverClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterCoverClose);
			return cb_onPrinterCoverClose;
		}

		static void n_OnPrinterCoverClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterCoverClose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterCoverClose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterCoverClose", "()V", "GetOnPrinterCoverCloseHandler")]
		public virtual unsafe void OnPrinterCoverClose ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterCoverClose.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onPrinterCoverOpen;
#pragma warning disable 0169
		static Delegate GetOnPrinterCoverOpenHandler ()
		{
			if (cb_onPrinterCoverOpen == null)
				cb_onPrinterCoverOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterCoverOpen);
			return cb_onPrinterCoverOpen;
		}

		static void n_OnPrinterCoverOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterCoverOpen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterCoverOpen' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterCoverOpen", "()V", "GetOnPrinterCoverOpenHandler")]
		public virtual unsafe void OnPrinterCoverOpen ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterCoverOpen.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback for onPrinterImpossible, with the same no-argument pattern.
		/// </summary>
		static Delegate? cb_onPrinterImpossible;
#pragma warning disable 0169
		static Delegate GetOnPrinterImpossibleHandler ()
		{
			if (cb_onPrinterImpossible == null)
				cb_onPrinterImpossible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterImpossible);
			return cb_onPrinterImpossible;
		}

		static void n_OnPrinterImpossible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterImpossible ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterImpossible' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterImpossible", "()V", "GetOnPrinterImpossibleHandler")]
		public virtual unsafe void OnPrinterImpossible ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterImpossible.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Printer offline callback; the online callback below mirrors it.
		/// </summary>
		static Delegate? cb_onPrinterOffline;
#pragma warning disable 0169
		static Delegate GetOnPrinterOfflineHandler ()
		{
			if (cb_onPrinterOffline == null)
				cb_onPrinterOffline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterOffline);
			return cb_onPrinterOffline;
		}

		static void n_OnPrinterOffline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterOffline ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterOffline' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterOffline", "()V", "GetOnPrinterOfflineHandler")]
		public virtual unsafe void OnPrinterOffline ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterOffline.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onPrinterOnline;
#pragma warning disable 0169
		static Delegate GetOnPrinterOnlineHandler ()
		{
			if (cb_onPrinterOnline == null)
				cb_onPrinterOnline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterOnline);
			return cb_onPrinterOnline;
		}

		static void n_OnPrinterOnline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterOnline ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterOnline' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterOnline", "()V", "GetOnPrinterOnlineHandler")]
		public virtual unsafe void OnPrinterOnline ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterOnline.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// First of three paper-state callbacks (empty, near empty, ready), each wired as a
		/// separate no-argument pair.
		/// </summary>
		static Delegate? cb_onPrinterPaperEmpty;
#pragma warning disable 0169
		static Delegate GetOnPrinterPaperEmptyHandler ()
		{
			if (cb_onPrinterPaperEmpty == null)
				cb_onPrinterPaperEmpty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterPaperEmpty);
			return cb_onPrinterPaperEmpty;
		}

		static void n_OnPrinterPaperEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterPaperEmpty ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterPaperEmpty' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterPaperEmpty", "()V", "GetOnPrinterPaperEmptyHandler")]
		public virtual unsafe void OnPrinterPaperEmpty ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterPaperEmpty.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onPrinterPaperNearEmpty;
#pragma warning disable 0169
		static Delegate GetOnPrinterPaperNearEmptyHandler ()
		{
			if (cb_onPrinterPaperNearEmpty == null)
				cb_onPrinterPaperNearEmpty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterPaperNearEmpty);
			return cb_onPrinterPaperNearEmpty;
		}

		static void n_OnPrinterPaperNearEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterPaperNearEmpty ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterPaperNearEmpty' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterPaperNearEmpty", "()V", "GetOnPrinterPaperNearEmptyHandler")]
		public virtual unsafe void OnPrinterPaperNearEmpty ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterPaperNearEmpty.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Paper-ready callback, the last no-argument callback in the class.
		/// </summary>
		static Delegate? cb_onPrinterPaperReady;
#pragma warning disable 0169
		static Delegate GetOnPrinterPaperReadyHandler ()
		{
			if (cb_onPrinterPaperReady == null)
				cb_onPrinterPaperReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPrinterPaperReady);
			return cb_onPrinterPaperReady;
		}

		static void n_OnPrinterPaperReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPrinterPaperReady ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onPrinterPaperReady' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPrinterPaperReady", "()V", "GetOnPrinterPaperReadyHandler")]
		public virtual unsafe void OnPrinterPaperReady ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPrinterPaperReady.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the string callback; like the byte-array one, it takes a single
		/// object reference, hence _JniMarshal_PPL_V.
		/// </summary>
		static Delegate? cb_onStatusUpdate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnStatusUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_onStatusUpdate_Ljava_lang_String_ == null)
				cb_onStatusUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatusUpdate_Ljava_lang_String_);
			return cb_onStatusUpdate_Ljava_lang_String_;
		}

		static void n_OnStatusUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivadex.Starioextension.ElviVanExtManagerListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExtManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string to a managed string without taking over the reference,
			// which stays with the JNI call.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the byte-array callback, nothing is copied back, because the override gets an
			// immutable string.
			__this.OnStatusUpdate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExtManagerListener']/method[@name='onStatusUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onStatusUpdate", "(Ljava/lang/String;)V", "GetOnStatusUpdate_Ljava_lang_String_Handler")]
		public virtual unsafe void OnStatusUpdate (string? p0)
		{
			// Creates a Java string local reference from p0 for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStatusUpdate.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the local reference in finally, so it is freed even if the Java method
				// throws; otherwise repeated calls from managed code would accumulate local
				// references until control returned to Java.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The one member table shared by every property and method in the class; it pairs the Java
		/// class name with this managed type and caches the class and method lookups made through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mivadex/starioextension/ElviVanExtManagerListener", typeof (ElviVanExtManagerListener));
	}

	/// <summary>
	/// Concrete subclass the runtime can instantiate when it needs a managed wrapper for a Java
	/// object of this abstract class. It overrides no callbacks, so every call goes through the
	/// base methods to the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExtManagerListener", DoNotGenerateAcw=true)]
	internal class ElviVanExtManagerListenerInvoker : ElviVanExtManagerListener {

		/// <summary>
		/// The only constructor: it always wraps an existing Java handle and never creates a Java
		/// object.
		/// </summary>
		public ElviVanExtManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Its own member table, so the runtime sees the invoker rather than the abstract base
			// as the peer's type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Because this matches the instance's actual type, the runtime treats invoker
			// instances as plain Java wrappers and sends base-method calls into Java virtually.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same Java class name as the base table, but paired with the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExtManagerListener", typeof (ElviVanExtManagerListenerInvoker));
	}
}
