/*
 * Exposes the Java class com/mivadex/elvivan/StarBluetoothManager to managed code and lets managed
 * subclasses override its members. Each managed property or method calls the matching Java method
 * through the static _members table. Arguments go in a stack-allocated JniArgumentValue array, and
 * strings and object handles are converted in both directions. For each overridable member, a
 * lazily built delegate and a static n_ callback let Java call back into the virtual managed
 * member, so an override answers calls made from the Java side. The nested StarBluetoothSecurity,
 * StarBluetoothSettingCapability and StarDeviceType wrappers supply the typed values used by the
 * constructor and several properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Elvivan {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']"
	[global::Android.Runtime.Register ("com/mivadex/elvivan/StarBluetoothManager", DoNotGenerateAcw=true)]
	public partial class StarBluetoothManager : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved for
		/// "com/mivadex/elvivan/StarBluetoothManager". The `new` modifier hides the inherited
		/// class_ref, so code inside this type gets this class rather than a base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so the Java.Interop runtime looks up methods and
		/// fields on this Java class instead of on java.lang.Object. It is hidden from the debugger
		/// and the editor because callers never use it directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's actual type against ThresholdClass and ThresholdType.
		/// The result decides whether a call goes through normal Java virtual dispatch or straight
		/// to this class's Java implementation.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members. A managed subclass of StarBluetoothManager
		/// differs from it, and that difference is what makes the Invoke calls below dispatch
		/// non-virtually.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; the runtime uses this when a Java reference
		/// crosses into managed code and no managed peer exists yet. The transfer argument says
		/// whether the wrapper takes over, and later releases, the JNI reference it is given or
		/// leaves it with the caller.
		/// </summary>
		protected StarBluetoothManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the marshalling delegate for Java's getAutoConnect so it is built once. It stays
		/// null until Java first needs to call the managed getter.
		/// </summary>
		static Delegate? cb_getAutoConnect;
#pragma warning disable 0169
		static Delegate GetGetAutoConnectHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAutoConnect so that a managed exception
			// thrown during the callback goes to the runtime's unhandled-exception handling.
			// Without the wrapper, the exception would unwind through native JNI frames.
			if (cb_getAutoConnect == null)
				cb_getAutoConnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAutoConnect);
			return cb_getAutoConnect;
		}

		/// <summary>
		/// Native entry point that Java invokes with its JNIEnv pointer and a reference to the Java
		/// object being asked.
		/// </summary>
		static bool n_GetAutoConnect (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the reference to `this` belongs to the JNI call frame and
			// the VM frees it on return. The `!` assumes a managed peer exists or can be created
			// for a live Java object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// AutoConnect is virtual, so a managed subclass's override supplies the value returned
			// to Java.
			return __this.AutoConnect;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the opposite direction, Java calling setAutoConnect(Z)V.
		/// </summary>
		static Delegate? cb_setAutoConnect_Z;
#pragma warning disable 0169
		/// <summary>
		/// Follows the GetGetAutoConnectHandler pattern but uses Action, because the Java setter
		/// returns void.
		/// </summary>
		static Delegate GetSetAutoConnect_ZHandler ()
		{
			if (cb_setAutoConnect_Z == null)
				cb_setAutoConnect_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoConnect_Z);
			return cb_setAutoConnect_Z;
		}

		/// <summary>
		/// The JNI jboolean argument arrives already marshalled to a .NET bool, so no conversion or
		/// reference handling is needed.
		/// </summary>
		static void n_SetAutoConnect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the virtual setter lets a managed override observe the value that
			// Java sent.
			__this.AutoConnect = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getAutoConnect' and count(parameter)=0]"
		public virtual unsafe bool AutoConnect {
			// Binds this getter to Java "getAutoConnect" with signature "()Z" (no arguments,
			// boolean result). The third argument names the handler method above, which the
			// runtime uses for callbacks.
			[Register ("getAutoConnect", "()Z", "GetGetAutoConnectHandler")]
			get {
				// The finally block is empty because a boolean result holds no JNI reference that
				// needs freeing.
				try {
					


					// The "name.signature" key lets _members resolve the jmethodID once and cache
					// it. The Virtual variant uses Java virtual dispatch when `this` is exactly
					// StarBluetoothManager. For a managed subclass it calls this class's Java
					// method non-virtually, so an override that calls base does not loop back into
					// itself.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAutoConnect.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setAutoConnect", "(Z)V", "GetSetAutoConnect_ZHandler")]
			set {
				// "(Z)V" means the method takes one boolean and returns void.
				const string __id = "setAutoConnect.(Z)V";
				try {
					// One-slot argument array on the stack, valid only for the duration of this
					// call; stackalloc is why the accessor is marked unsafe.
					var __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue(bool) stores a plain jboolean. No JNI reference is created,
					// so the finally block has nothing to release.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getAutoConnectCapability on a managed subclass.
		/// </summary>
		static Delegate? cb_getAutoConnectCapability;
#pragma warning disable 0169
		static Delegate GetGetAutoConnectCapabilityHandler ()
		{
			if (cb_getAutoConnectCapability == null)
				cb_getAutoConnectCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoConnectCapability);
			return cb_getAutoConnectCapability;
		}

		/// <summary>
		/// Answers Java's getAutoConnectCapability call from the managed AutoConnectCapability
		/// property.
		/// </summary>
		static IntPtr n_GetAutoConnectCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the Java peer of the returned enum
			// value, or IntPtr.Zero for null. The VM takes over that reference when the native
			// method returns.
			return JNIEnv.ToLocalJniHandle (__this.AutoConnectCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getAutoConnectCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability AutoConnectCapability {
			// The signature returns an object of the nested Java class
			// StarBluetoothManager$StarBluetoothSettingCapability.
			[Register ("getAutoConnectCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetAutoConnectCapabilityHandler")]
			get {
				try {
					


					// InvokeVirtualObjectMethod returns a JniObjectReference that holds a JNI
					// local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAutoConnectCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// TransferLocalRef hands that local reference to GetObject, which takes
					// ownership and deletes it after finding or creating the wrapper, so no
					// explicit DeleteLocalRef is needed. A null Java result still comes back as
					// null, because `!` only silences the compiler.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getBluetoothDeviceName.
		/// </summary>
		static Delegate? cb_getBluetoothDeviceName;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDeviceNameHandler ()
		{
			if (cb_getBluetoothDeviceName == null)
				cb_getBluetoothDeviceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothDeviceName);
			return cb_getBluetoothDeviceName;
		}

		static IntPtr n_GetBluetoothDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString turns the managed string into a new Java string local reference, or
			// IntPtr.Zero for null, which is passed back to the Java caller.
			return JNIEnv.NewString (__this.BluetoothDeviceName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calling setBluetoothDeviceName(String).
		/// </summary>
		static Delegate? cb_setBluetoothDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBluetoothDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setBluetoothDeviceName_Ljava_lang_String_ == null)
				cb_setBluetoothDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBluetoothDeviceName_Ljava_lang_String_);
			return cb_setBluetoothDeviceName_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is a reference owned by the JNI frame, not by this method.
		/// </summary>
		static void n_SetBluetoothDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer copies the characters without deleting the caller's reference. A null
			// Java string gives null, and `!` passes that null on to the setter unchanged.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BluetoothDeviceName = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getBluetoothDeviceName' and count(parameter)=0]"
		public virtual unsafe string? BluetoothDeviceName {
			// Signature "()Ljava/lang/String;" takes no arguments and returns a java.lang.String.
			[Register ("getBluetoothDeviceName", "()Ljava/lang/String;", "GetGetBluetoothDeviceNameHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBluetoothDeviceName.()Ljava/lang/String;", this, null);
					// GetString with TransferLocalRef copies the Java string into a .NET string
					// and deletes the local reference; a null Java string yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter's signature takes one java.lang.String and returns void.
			[Register ("setBluetoothDeviceName", "(Ljava/lang/String;)V", "GetSetBluetoothDeviceName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBluetoothDeviceName.(Ljava/lang/String;)V";
				// The Java string is created before the try, so the finally block only ever runs
				// once native_p0 exists. A null value becomes IntPtr.Zero and Java receives null.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					// The argument slot holds the raw local reference, not the .NET string.
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference even when the Java call throws. This keeps
					// repeated sets on the same thread from filling the JNI local-reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getBluetoothDeviceNameCapability.
		/// </summary>
		static Delegate? cb_getBluetoothDeviceNameCapability;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDeviceNameCapabilityHandler ()
		{
			if (cb_getBluetoothDeviceNameCapability == null)
				cb_getBluetoothDeviceNameCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothDeviceNameCapability);
			return cb_getBluetoothDeviceNameCapability;
		}

		static IntPtr n_GetBluetoothDeviceNameCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed capability value into a new local JNI reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.BluetoothDeviceNameCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getBluetoothDeviceNameCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability BluetoothDeviceNameCapability {
			[Register ("getBluetoothDeviceNameCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetBluetoothDeviceNameCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBluetoothDeviceNameCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// The Java reference is taken over by the wrapper, so the getter leaves
					// nothing to free in finally.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getBluetoothDiagnosticMode.
		/// </summary>
		static Delegate? cb_getBluetoothDiagnosticMode;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDiagnosticModeHandler ()
		{
			if (cb_getBluetoothDiagnosticMode == null)
				cb_getBluetoothDiagnosticMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBluetoothDiagnosticMode);
			return cb_getBluetoothDiagnosticMode;
		}

		static bool n_GetBluetoothDiagnosticMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual BluetoothDiagnosticMode so a managed override answers the Java
			// caller.
			return __this.BluetoothDiagnosticMode;
		}
#pragma warning restore 0169

		static Delegate? cb_setBluetoothDiagnosticMode_Z;
#pragma warning disable 0169
		static Delegate GetSetBluetoothDiagnosticMode_ZHandler ()
		{
			if (cb_setBluetoothDiagnosticMode_Z == null)
				cb_setBluetoothDiagnosticMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBluetoothDiagnosticMode_Z);
			return cb_setBluetoothDiagnosticMode_Z;
		}

		static void n_SetBluetoothDiagnosticMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's boolean to the virtual setter unchanged.
			__this.BluetoothDiagnosticMode = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getBluetoothDiagnosticMode' and count(parameter)=0]"
		public virtual unsafe bool BluetoothDiagnosticMode {
			// Binds to Java "getBluetoothDiagnosticMode" with signature "()Z".
			[Register ("getBluetoothDiagnosticMode", "()Z", "GetGetBluetoothDiagnosticModeHandler")]
			get {
				try {
					


					// Each read calls into Java again; the managed side caches no value.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getBluetoothDiagnosticMode.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBluetoothDiagnosticMode", "(Z)V", "GetSetBluetoothDiagnosticMode_ZHandler")]
			set {
				// Same "(Z)V" shape as setAutoConnect: one boolean argument and no result.
				const string __id = "setBluetoothDiagnosticMode.(Z)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Non-virtual for managed subclasses, so a subclass override that calls base
					// reaches Java rather than recursing.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getBluetoothDiagnosticModeCapability.
		/// </summary>
		static Delegate? cb_getBluetoothDiagnosticModeCapability;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDiagnosticModeCapabilityHandler ()
		{
			if (cb_getBluetoothDiagnosticModeCapability == null)
				cb_getBluetoothDiagnosticModeCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothDiagnosticModeCapability);
			return cb_getBluetoothDiagnosticModeCapability;
		}

		static IntPtr n_GetBluetoothDiagnosticModeCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns IntPtr.Zero to Java when the managed property yields null.
			return JNIEnv.ToLocalJniHandle (__this.BluetoothDiagnosticModeCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getBluetoothDiagnosticModeCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability BluetoothDiagnosticModeCapability {
			[Register ("getBluetoothDiagnosticModeCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetBluetoothDiagnosticModeCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBluetoothDiagnosticModeCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// Wraps the returned local reference in a StarBluetoothSettingCapability and
					// takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// DeviceType is read-only here: only a getter is bound, so Java exposes no setter through
		/// this wrapper.
		/// </summary>
		static Delegate? cb_getDeviceType;
#pragma warning disable 0169
		static Delegate GetGetDeviceTypeHandler ()
		{
			if (cb_getDeviceType == null)
				cb_getDeviceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceType);
			return cb_getDeviceType;
		}

		static IntPtr n_GetDeviceType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the StarDeviceType peer returned by the managed
			// property.
			return JNIEnv.ToLocalJniHandle (__this.DeviceType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getDeviceType' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarDeviceType DeviceType {
			// Signature "()Lcom/mivadex/elvivan/StarBluetoothManager$StarDeviceType;" returns the
			// nested Java enum type.
			[Register ("getDeviceType", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarDeviceType;", "GetGetDeviceTypeHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDeviceType.()Lcom/mivadex/elvivan/StarBluetoothManager$StarDeviceType;", this, null);
					// Takes ownership of the returned reference and wraps it as StarDeviceType; a
					// null Java result becomes null despite the non-nullable type.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarDeviceType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getDiscoveryPermission.
		/// </summary>
		static Delegate? cb_getDiscoveryPermission;
#pragma warning disable 0169
		static Delegate GetGetDiscoveryPermissionHandler ()
		{
			if (cb_getDiscoveryPermission == null)
				cb_getDiscoveryPermission = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDiscoveryPermission);
			return cb_getDiscoveryPermission;
		}

		static bool n_GetDiscoveryPermission (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual DiscoveryPermission so an override decides the answer Java
			// receives.
			return __this.DiscoveryPermission;
		}
#pragma warning restore 0169

		static Delegate? cb_setDiscoveryPermission_Z;
#pragma warning disable 0169
		static Delegate GetSetDiscoveryPermission_ZHandler ()
		{
			if (cb_setDiscoveryPermission_Z == null)
				cb_setDiscoveryPermission_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDiscoveryPermission_Z);
			return cb_setDiscoveryPermission_Z;
		}

		static void n_SetDiscoveryPermission_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes Java's boolean into the virtual setter.
			__this.DiscoveryPermission = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getDiscoveryPermission' and count(parameter)=0]"
		public virtual unsafe bool DiscoveryPermission {
			// Binds to Java "getDiscoveryPermission", "()Z".
			[Register ("getDiscoveryPermission", "()Z", "GetGetDiscoveryPermissionHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getDiscoveryPermission.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDiscoveryPermission", "(Z)V", "GetSetDiscoveryPermission_ZHandler")]
			set {
				const string __id = "setDiscoveryPermission.(Z)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls setDiscoveryPermission with one jboolean argument; no reference needs
					// freeing afterwards.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getDiscoveryPermissionCapability.
		/// </summary>
		static Delegate? cb_getDiscoveryPermissionCapability;
#pragma warning disable 0169
		static Delegate GetGetDiscoveryPermissionCapabilityHandler ()
		{
			if (cb_getDiscoveryPermissionCapability == null)
				cb_getDiscoveryPermissionCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDiscoveryPermissionCapability);
			return cb_getDiscoveryPermissionCapability;
		}

		static IntPtr n_GetDiscoveryPermissionCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a local JNI reference, or IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.DiscoveryPermissionCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getDiscoveryPermissionCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability DiscoveryPermissionCapability {
			[Register ("getDiscoveryPermissionCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetDiscoveryPermissionCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDiscoveryPermissionCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// Resolves the returned reference to a StarBluetoothSettingCapability wrapper
					// and takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling isOpened; no setter exists for this value.
		/// </summary>
		static Delegate? cb_isOpened;
#pragma warning disable 0169
		static Delegate GetIsOpenedHandler ()
		{
			if (cb_isOpened == null)
				cb_isOpened = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpened);
			return cb_isOpened;
		}

		static bool n_IsOpened (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual IsOpened so a managed subclass can answer Java's isOpened.
			return __this.IsOpened;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='isOpened' and count(parameter)=0]"
		public virtual unsafe bool IsOpened {
			// The Java name is "isOpened" rather than a get-prefixed name, and the signature is
			// "()Z".
			[Register ("isOpened", "()Z", "GetIsOpenedHandler")]
			get {
				try {
					


					// Each read queries Java; nothing is cached on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOpened.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPairingPermission.
		/// </summary>
		static Delegate? cb_getPairingPermission;
#pragma warning disable 0169
		static Delegate GetGetPairingPermissionHandler ()
		{
			if (cb_getPairingPermission == null)
				cb_getPairingPermission = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPairingPermission);
			return cb_getPairingPermission;
		}

		static bool n_GetPairingPermission (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Answers Java's getPairingPermission from the virtual managed property.
			return __this.PairingPermission;
		}
#pragma warning restore 0169

		static Delegate? cb_setPairingPermission_Z;
#pragma warning disable 0169
		static Delegate GetSetPairingPermission_ZHandler ()
		{
			if (cb_setPairingPermission_Z == null)
				cb_setPairingPermission_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPairingPermission_Z);
			return cb_setPairingPermission_Z;
		}

		static void n_SetPairingPermission_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's boolean to the virtual PairingPermission setter.
			__this.PairingPermission = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPairingPermission' and count(parameter)=0]"
		public virtual unsafe bool PairingPermission {
			// Binds to Java "getPairingPermission", "()Z".
			[Register ("getPairingPermission", "()Z", "GetGetPairingPermissionHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getPairingPermission.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPairingPermission", "(Z)V", "GetSetPairingPermission_ZHandler")]
			set {
				const string __id = "setPairingPermission.(Z)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Calls setPairingPermission(Z)V with the single boolean slot built just
					// above.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPairingPermissionCapability.
		/// </summary>
		static Delegate? cb_getPairingPermissionCapability;
#pragma warning disable 0169
		static Delegate GetGetPairingPermissionCapabilityHandler ()
		{
			if (cb_getPairingPermissionCapability == null)
				cb_getPairingPermissionCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPairingPermissionCapability);
			return cb_getPairingPermissionCapability;
		}

		static IntPtr n_GetPairingPermissionCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a local JNI reference for the returned capability value, or IntPtr.Zero for
			// null.
			return JNIEnv.ToLocalJniHandle (__this.PairingPermissionCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPairingPermissionCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability PairingPermissionCapability {
			[Register ("getPairingPermissionCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetPairingPermissionCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPairingPermissionCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// Takes ownership of the returned reference while wrapping it.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPinCode.
		/// </summary>
		static Delegate? cb_getPinCode;
#pragma warning disable 0169
		static Delegate GetGetPinCodeHandler ()
		{
			if (cb_getPinCode == null)
				cb_getPinCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPinCode);
			return cb_getPinCode;
		}

		static IntPtr n_GetPinCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new Java string from the managed PinCode for the Java caller; null becomes
			// IntPtr.Zero.
			return JNIEnv.NewString (__this.PinCode);
		}
#pragma warning restore 0169

		static Delegate? cb_setPinCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPinCode_Ljava_lang_String_Handler ()
		{
			if (cb_setPinCode_Ljava_lang_String_ == null)
				cb_setPinCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPinCode_Ljava_lang_String_);
			return cb_setPinCode_Ljava_lang_String_;
		}

		static void n_SetPinCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string without deleting the reference that the JNI frame owns.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null Java argument arrives here as null; `!` only silences the compiler.
			__this.PinCode = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPinCode' and count(parameter)=0]"
		public virtual unsafe string? PinCode {
			// Binds to Java "getPinCode", which takes no arguments and returns a String.
			[Register ("getPinCode", "()Ljava/lang/String;", "GetGetPinCodeHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPinCode.()Ljava/lang/String;", this, null);
					// Copies the Java result into a .NET string and deletes the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPinCode", "(Ljava/lang/String;)V", "GetSetPinCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPinCode.(Ljava/lang/String;)V";
				// The Java string exists before the try, so the finally block always has a
				// reference to release.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java string even when setPinCode throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPinCodeCapability.
		/// </summary>
		static Delegate? cb_getPinCodeCapability;
#pragma warning disable 0169
		static Delegate GetGetPinCodeCapabilityHandler ()
		{
			if (cb_getPinCodeCapability == null)
				cb_getPinCodeCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPinCodeCapability);
			return cb_getPinCodeCapability;
		}

		static IntPtr n_GetPinCodeCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the returned capability value.
			return JNIEnv.ToLocalJniHandle (__this.PinCodeCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPinCodeCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability PinCodeCapability {
			[Register ("getPinCodeCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetPinCodeCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPinCodeCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// Wraps the returned reference as StarBluetoothSettingCapability and takes
					// ownership of it.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPortName; PortName has only a getter.
		/// </summary>
		static Delegate? cb_getPortName;
#pragma warning disable 0169
		static Delegate GetGetPortNameHandler ()
		{
			if (cb_getPortName == null)
				cb_getPortName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPortName);
			return cb_getPortName;
		}

		static IntPtr n_GetPortName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed PortName into a new Java string, or IntPtr.Zero for null.
			return JNIEnv.NewString (__this.PortName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPortName' and count(parameter)=0]"
		public virtual unsafe string? PortName {
			// Binds to Java "getPortName", "()Ljava/lang/String;".
			[Register ("getPortName", "()Ljava/lang/String;", "GetGetPortNameHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPortName.()Ljava/lang/String;", this, null);
					// Converts the Java string and releases its local reference; a null Java
					// string yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getPortSettings; PortSettings has only a getter.
		/// </summary>
		static Delegate? cb_getPortSettings;
#pragma warning disable 0169
		static Delegate GetGetPortSettingsHandler ()
		{
			if (cb_getPortSettings == null)
				cb_getPortSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPortSettings);
			return cb_getPortSettings;
		}

		static IntPtr n_GetPortSettings (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string made from the managed PortSettings.
			return JNIEnv.NewString (__this.PortSettings);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getPortSettings' and count(parameter)=0]"
		public virtual unsafe string? PortSettings {
			// Binds to Java "getPortSettings", which takes no arguments and returns a String.
			[Register ("getPortSettings", "()Ljava/lang/String;", "GetGetPortSettingsHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPortSettings.()Ljava/lang/String;", this, null);
					// Copies the Java result into a .NET string and deletes the reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getSecurityType.
		/// </summary>
		static Delegate? cb_getSecurityType;
#pragma warning disable 0169
		static Delegate GetGetSecurityTypeHandler ()
		{
			if (cb_getSecurityType == null)
				cb_getSecurityType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSecurityType);
			return cb_getSecurityType;
		}

		static IntPtr n_GetSecurityType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives Java a new local reference to the peer of the returned StarBluetoothSecurity,
			// or IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.SecurityType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calling setSecurityType with a StarBluetoothSecurity argument.
		/// </summary>
		static Delegate? cb_setSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_;
#pragma warning disable 0169
		static Delegate GetSetSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_Handler ()
		{
			if (cb_setSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_ == null)
				cb_setSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_);
			return cb_setSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_;
		}

		/// <summary>
		/// native_p0 refers to the Java enum object passed by the caller.
		/// </summary>
		static void n_SetSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates the managed wrapper without taking the caller's reference. A zero
			// handle gives null, which `!` does not prevent.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual setter so an override sees the value set from Java.
			__this.SecurityType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getSecurityType' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity? SecurityType {
			// Signature "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;"
			// returns the nested Java enum.
			[Register ("getSecurityType", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;", "GetGetSecurityTypeHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSecurityType.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;", this, null);
					// Unlike the capability getters, there is no `!` here, so a null Java result
					// matches the nullable property type.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSecurityType", "(Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;)V", "GetSetSecurityType_Lcom_mivadex_elvivan_StarBluetoothManager_StarBluetoothSecurity_Handler")]
			set {
				// The setter's signature takes one StarBluetoothSecurity and returns void.
				const string __id = "setSecurityType.(Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Passes the wrapper's JNI handle directly, or IntPtr.Zero so that Java
					// receives null. No new reference is created, so there is nothing to delete
					// afterwards.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns. This stops the GC from
					// finalizing the wrapper, and releasing its reference, while Java still uses
					// the raw handle taken from it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getSecurityTypeCapability.
		/// </summary>
		static Delegate? cb_getSecurityTypeCapability;
#pragma warning disable 0169
		static Delegate GetGetSecurityTypeCapabilityHandler ()
		{
			if (cb_getSecurityTypeCapability == null)
				cb_getSecurityTypeCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSecurityTypeCapability);
			return cb_getSecurityTypeCapability;
		}

		static IntPtr n_GetSecurityTypeCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed capability result into a local JNI reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.SecurityTypeCapability);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getSecurityTypeCapability' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability SecurityTypeCapability {
			[Register ("getSecurityTypeCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetSecurityTypeCapabilityHandler")]
			get {
				try {
					


					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSecurityTypeCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
					// Takes ownership of the returned reference and wraps it as
					// StarBluetoothSettingCapability.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getTimeoutMillis; TimeoutMillis has only a getter.
		/// </summary>
		static Delegate? cb_getTimeoutMillis;
#pragma warning disable 0169
		static Delegate GetGetTimeoutMillisHandler ()
		{
			if (cb_getTimeoutMillis == null)
				cb_getTimeoutMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeoutMillis);
			return cb_getTimeoutMillis;
		}

		static int n_GetTimeoutMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual TimeoutMillis value to the Java caller as a jint.
			return __this.TimeoutMillis;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getTimeoutMillis' and count(parameter)=0]"
		public virtual unsafe int TimeoutMillis {
			// Binds to Java "getTimeoutMillis" with signature "()I", which returns a 32-bit int.
			[Register ("getTimeoutMillis", "()I", "GetGetTimeoutMillisHandler")]
			get {
				try {
					


					// InvokeVirtualInt32Method returns the jint directly, so no reference is
					// involved.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeoutMillis.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calling apply(), which takes no arguments and returns nothing.
		/// </summary>
		static Delegate? cb_apply;
#pragma warning disable 0169
		static Delegate GetApplyHandler ()
		{
			if (cb_apply == null)
				cb_apply = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Apply);
			return cb_apply;
		}

		static void n_Apply (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Apply so a managed override runs when Java invokes apply.
			__this.Apply ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='apply' and count(parameter)=0]"
		[Register ("apply", "()V", "GetApplyHandler")]
		public virtual unsafe void Apply ()
		{
			try {
				


				// A Java exception thrown by apply comes out of this call as a managed exception.
				// Nothing needs cleanup because no references or arguments were created.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("apply.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling close().
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual Close, so an override in a managed subclass handles Java's close
			// call.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				


				// Invokes Java close with no arguments; Java exceptions surface here as managed
				// exceptions.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getiOSPortName.
		/// </summary>
		static Delegate? cb_getiOSPortName;
#pragma warning disable 0169
		static Delegate GetGetiOSPortNameHandler ()
		{
			if (cb_getiOSPortName == null)
				cb_getiOSPortName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetiOSPortName);
			return cb_getiOSPortName;
		}

		static IntPtr n_GetiOSPortName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed GetiOSPortName result into a new Java string for the caller.
			return JNIEnv.NewString (__this.GetiOSPortName ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getiOSPortName' and count(parameter)=0]"
		[Register ("getiOSPortName", "()Ljava/lang/String;", "GetGetiOSPortNameHandler")]
		public virtual unsafe string? GetiOSPortName ()
		{
			try {
				


				// getiOSPortName is bound as the method GetiOSPortName rather than as a property.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getiOSPortName.()Ljava/lang/String;", this, null);
				// Copies the result into a .NET string, releases the local reference, and yields
				// null for a null Java string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling getiOSPortNameCapability.
		/// </summary>
		static Delegate? cb_getiOSPortNameCapability;
#pragma warning disable 0169
		static Delegate GetGetiOSPortNameCapabilityHandler ()
		{
			if (cb_getiOSPortNameCapability == null)
				cb_getiOSPortNameCapability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetiOSPortNameCapability);
			return cb_getiOSPortNameCapability;
		}

		static IntPtr n_GetiOSPortNameCapability (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives Java a local reference to the capability returned by the virtual method, or
			// IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.GetiOSPortNameCapability ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='getiOSPortNameCapability' and count(parameter)=0]"
		[Register ("getiOSPortNameCapability", "()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", "GetGetiOSPortNameCapabilityHandler")]
		public virtual unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability GetiOSPortNameCapability ()
		{
			try {
				


				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getiOSPortNameCapability.()Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSettingCapability;", this, null);
				// Takes ownership of the returned reference while wrapping it as
				// StarBluetoothSettingCapability.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSettingCapability> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling loadSetting().
		/// </summary>
		static Delegate? cb_loadSetting;
#pragma warning disable 0169
		static Delegate GetLoadSettingHandler ()
		{
			if (cb_loadSetting == null)
				cb_loadSetting = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadSetting);
			return cb_loadSetting;
		}

		static void n_LoadSetting (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual LoadSetting so an override can handle Java's call.
			__this.LoadSetting ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='loadSetting' and count(parameter)=0]"
		[Register ("loadSetting", "()V", "GetLoadSettingHandler")]
		public virtual unsafe void LoadSetting ()
		{
			try {
				


				// Invokes Java loadSetting with no arguments; exceptions from Java surface as
				// managed exceptions.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadSetting.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling open().
		/// </summary>
		static Delegate? cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual Open, which reaches a managed override when one exists.
			__this.Open ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler")]
		public virtual unsafe void Open ()
		{
			try {
				


				// Invokes Java open with no arguments and no result to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("open.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calling setiOSPortName(String).
		/// </summary>
		static Delegate? cb_setiOSPortName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetiOSPortName_Ljava_lang_String_Handler ()
		{
			if (cb_setiOSPortName_Ljava_lang_String_ == null)
				cb_setiOSPortName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetiOSPortName_Ljava_lang_String_);
			return cb_setiOSPortName_Ljava_lang_String_;
		}

		static void n_SetiOSPortName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string argument without releasing the JNI frame's reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetiOSPortName; a null Java string arrives as null despite `!`.
			__this.SetiOSPortName (p0!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='setiOSPortName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setiOSPortName", "(Ljava/lang/String;)V", "GetSetiOSPortName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetiOSPortName (string? p0)
		{
			// The key pairs the Java name with "(Ljava/lang/String;)V", one String argument and no
			// result.
			const string __id = "setiOSPortName.(Ljava/lang/String;)V";
			// A null p0 becomes IntPtr.Zero, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Dispatches non-virtually for managed subclasses, so an override calling base
				// reaches Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary Java string whether or not setiOSPortName throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager']/method[@name='StarBluetoothManager' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='com.mivadex.elvivan.StarBluetoothManager.StarDeviceType']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILcom/mivadex/elvivan/StarBluetoothManager$StarDeviceType;)V", "")]
		public unsafe StarBluetoothManager (string? p0, string? p1, int p2, global::Com.Mivadex.Elvivan.StarBluetoothManager.StarDeviceType? p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The runtime sets the handle before running this constructor when it activates a
			// managed peer for a Java object created on the Java side. In that case a second Java
			// object must not be created, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// A constructor key holds only the JNI signature: two Strings, an int and a
			// StarDeviceType, returning void.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;ILcom/mivadex/elvivan/StarBluetoothManager$StarDeviceType;)V";
			// Both Java strings are created before the try, so the finally block can delete them
			// unconditionally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [4];
				// The slots must follow the Java parameter order that the signature above
				// declares.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// p2 is passed as a plain jint with no reference attached.
				__args [2] = new JniArgumentValue (p2);
				// A null p3 is sent to Java as null through IntPtr.Zero.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Passing this object's runtime type makes a managed subclass get an instance of
				// its own Java class rather than of StarBluetoothManager. The result is a local
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle takes over that local reference and binds this managed object to the
				// Java instance. For a managed subclass, the Java constructor body runs afterwards
				// in FinishCreateInstance, so callbacks made during construction find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments, which must still
				// be alive at this point.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The temporary Java strings are deleted only after both creation steps have used
				// them.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p3 reachable until both creation calls have used its raw handle.
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Per-type table keyed by the Java class name. It resolves the class, caches the method
		/// IDs behind the "name.signature" keys used above, and backs class_ref, ThresholdClass and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/StarBluetoothManager", typeof (StarBluetoothManager));
	}
}
