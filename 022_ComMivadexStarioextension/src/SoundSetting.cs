/*
 * Exposes a Java sound-settings object to C# as a class whose six properties each forward to a
 * Java getter or setter through JNI. Every call goes through the shared static _members table,
 * which resolves the Java class and looks methods up by a name-and-signature string. Calls can
 * also go the other way: each property has a static n_ callback and a Get...Handler that lazily
 * builds a delegate for it. The handler is named in the property's Register attribute, so Java
 * code can reach a managed subclass that overrides the property. Instances come either from the
 * public constructor, which creates a new Java object, or from the protected handle constructor,
 * which wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
  // Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']"
  [global::Android.Runtime.Register ("com/mivadex/starioextension/SoundSetting", DoNotGenerateAcw=true)]
  public class SoundSetting : global::Java.Lang.Object {
    // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/field[@name='VOLUME_MAX']"
    [Register ("VOLUME_MAX")]
    public const int VolumeMax = -4;
    // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/field[@name='VOLUME_MIN']"
    [Register ("VOLUME_MIN")]
    public const int VolumeMin = -3;
    // Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/field[@name='VOLUME_OFF']"
    [Register ("VOLUME_OFF")]
    public const int VolumeOff = -2;

    /// <summary>
    /// Raw JNI handle of the Java class, taken from _members; the new modifier hides the base
    /// class's member of the same name, so code in this type gets this class rather than
    /// java.lang.Object.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Returning this class's own member table makes base Java.Lang.Object machinery resolve
      // methods against the SoundSetting Java class instead of the base class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Same class handle as class_ref, exposed to the runtime through the base-class override.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // The managed type bound to the Java class; the runtime can compare it with the instance's
      // actual type when a managed subclass is involved.
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps a Java object that already exists; transfer tells the wrapper whether it now owns
    /// javaReference and must release it, or must leave it alone.
    /// </summary>
    protected SoundSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/constructor[@name='SoundSetting' and count(parameter)=0]"
    [Register (".ctor", "()V", "")]
    public unsafe SoundSetting () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A nonzero handle here means a Java peer was already attached while the base constructor
      // ran, so creating another Java object would leave two peers for one managed instance.
      if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
        return;

      try {
        // Passing the runtime type rather than typeof(SoundSetting) lets a managed subclass get a
        // Java object of its own peer class; this step only allocates and returns a local
        // reference.
        JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
        // Binds the new reference to this wrapper, which takes over the local reference and
        // becomes responsible for releasing it.
        SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
        // Runs the Java no-argument constructor on the object bound above; it has to come after
        // SetHandle because it needs this wrapper's handle.
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }
    /// <summary>
    /// Delegate for Java calls to getCount, shared by all instances; it stays null until
    /// GetGetCountHandler first runs.
    /// </summary>
    static Delegate cb_getCount;
#pragma warning disable 0169
    /// <summary>
    /// Named in the Register attribute on the Count getter, so the runtime calls it when native
    /// methods for a Java subclass peer are registered. It builds the delegate once and returns the
    /// cached copy after that.
    /// </summary>
    static Delegate GetGetCountHandler ()
    {
      // Wraps n_GetCount in a delegate whose marshal shape takes the JNI env and this pointers and
      // returns an int, matching the Java signature ()I.
      if (cb_getCount == null)
        cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCount);
      return cb_getCount;
    }

    /// <summary>
    /// Entry point from Java: it finds the managed wrapper for the Java this without taking
    /// ownership of the reference, then reads Count virtually, so a managed override is the code
    /// that actually runs.
    /// </summary>
    static int n_GetCount (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Count;
    }
#pragma warning restore 0169

    static Delegate cb_setCount_I;
#pragma warning disable 0169
    static Delegate GetSetCount_IHandler ()
    {
      if (cb_setCount_I == null)
        cb_setCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCount_I);
      return cb_setCount_I;
    }

    /// <summary>
    /// Setter entry point from Java; the int arrives unchanged as p0 and is assigned through the
    /// virtual property, reaching any override.
    /// </summary>
    static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.Count = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// Virtual so a subclass can override it; the base getter and setter simply forward to Java
    /// getCount and setCount.
    /// </summary>
    public virtual unsafe int Count {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getCount' and count(parameter)=0]"
      [Register ("getCount", "()I", "GetGetCountHandler")]
      get {
        try {
          // The key "getCount.()I" joins the Java method name and its JNI signature; _members
          // resolves it on first use and reuses it on later calls.
          int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCount.()I", this, null);
          return __ret;
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("setCount", "(I)V", "GetSetCount_IHandler")]
      set {
        try {
          // A one-slot argument array on the stack holds the value only for the duration of the
          // call, so nothing is allocated on the heap.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setCount.(I)V", this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Cached delegate for Java calls to getDelay, built on first request.
    /// </summary>
    static Delegate cb_getDelay;
#pragma warning disable 0169
    static Delegate GetGetDelayHandler ()
    {
      if (cb_getDelay == null)
        cb_getDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDelay);
      return cb_getDelay;
    }

    /// <summary>
    /// Finds the managed peer for the Java object and returns its Delay through the virtual getter.
    /// </summary>
    static int n_GetDelay (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Delay;
    }
#pragma warning restore 0169

    static Delegate cb_setDelay_I;
#pragma warning disable 0169
    static Delegate GetSetDelay_IHandler ()
    {
      if (cb_setDelay_I == null)
        cb_setDelay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDelay_I);
      return cb_setDelay_I;
    }

    /// <summary>
    /// Forwards a Java-side setDelay call to the managed Delay setter.
    /// </summary>
    static void n_SetDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.Delay = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same forwarding pattern as Count, using Java getDelay and setDelay with an int value.
    /// </summary>
    public virtual unsafe int Delay {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getDelay' and count(parameter)=0]"
      [Register ("getDelay", "()I", "GetGetDelayHandler")]
      get {
        try {
          // Resolves and calls getDelay with the signature ()I; the int comes back with no
          // conversion.
          int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getDelay.()I", this, null);
          return __ret;
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setDelay' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("setDelay", "(I)V", "GetSetDelay_IHandler")]
      set {
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setDelay.(I)V", this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Cached delegate for Java calls to getInterval.
    /// </summary>
    static Delegate cb_getInterval;
#pragma warning disable 0169
    static Delegate GetGetIntervalHandler ()
    {
      if (cb_getInterval == null)
        cb_getInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInterval);
      return cb_getInterval;
    }

    /// <summary>
    /// Reads Interval from the managed peer for Java callers.
    /// </summary>
    static int n_GetInterval (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Interval;
    }
#pragma warning restore 0169

    static Delegate cb_setInterval_I;
#pragma warning disable 0169
    static Delegate GetSetInterval_IHandler ()
    {
      if (cb_setInterval_I == null)
        cb_setInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetInterval_I);
      return cb_setInterval_I;
    }

    static void n_SetInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.Interval = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same pattern as Count, bound to Java getInterval and setInterval.
    /// </summary>
    public virtual unsafe int Interval {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getInterval' and count(parameter)=0]"
      [Register ("getInterval", "()I", "GetGetIntervalHandler")]
      get {
        try {
          int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getInterval.()I", this, null);
          return __ret;
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setInterval' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("setInterval", "(I)V", "GetSetInterval_IHandler")]
      set {
        try {
          // One JNI argument slot holds the new interval while setInterval runs.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setInterval.(I)V", this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Cached delegate for Java calls to getSoundNumber.
    /// </summary>
    static Delegate cb_getSoundNumber;
#pragma warning disable 0169
    static Delegate GetGetSoundNumberHandler ()
    {
      if (cb_getSoundNumber == null)
        cb_getSoundNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSoundNumber);
      return cb_getSoundNumber;
    }

    /// <summary>
    /// Returns SoundNumber from the managed peer to Java.
    /// </summary>
    static int n_GetSoundNumber (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.SoundNumber;
    }
#pragma warning restore 0169

    static Delegate cb_setSoundNumber_I;
#pragma warning disable 0169
    static Delegate GetSetSoundNumber_IHandler ()
    {
      if (cb_setSoundNumber_I == null)
        cb_setSoundNumber_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSoundNumber_I);
      return cb_setSoundNumber_I;
    }

    static void n_SetSoundNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.SoundNumber = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same pattern as Count, bound to Java getSoundNumber and setSoundNumber.
    /// </summary>
    public virtual unsafe int SoundNumber {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getSoundNumber' and count(parameter)=0]"
      [Register ("getSoundNumber", "()I", "GetGetSoundNumberHandler")]
      get {
        try {
          int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getSoundNumber.()I", this, null);
          return __ret;
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setSoundNumber' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("setSoundNumber", "(I)V", "GetSetSoundNumber_IHandler")]
      set {
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          // Calls setSoundNumber virtually with the one int argument filled in above.
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setSoundNumber.(I)V", this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Cached delegate for getSoundStorageArea; its marshal shape returns an object reference
    /// rather than an int.
    /// </summary>
    static Delegate cb_getSoundStorageArea;
#pragma warning disable 0169
    static Delegate GetGetSoundStorageAreaHandler ()
    {
      if (cb_getSoundStorageArea == null)
        cb_getSoundStorageArea = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSoundStorageArea);
      return cb_getSoundStorageArea;
    }

    /// <summary>
    /// Java expects a JNI reference back, so the managed value is turned into a new local handle; a
    /// null property value goes back to Java as a null reference.
    /// </summary>
    static IntPtr n_GetSoundStorageArea (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.SoundStorageArea);
    }
#pragma warning restore 0169

    static Delegate cb_setSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_;
#pragma warning disable 0169
    static Delegate GetSetSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_Handler ()
    {
      if (cb_setSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_ == null)
        cb_setSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_);
      return cb_setSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_;
    }

    /// <summary>
    /// The argument comes in as a raw JNI handle, so it has to be wrapped before it can be assigned
    /// to the managed property.
    /// </summary>
    static void n_SetSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Gets a managed wrapper for the incoming reference without taking ownership, since the
      // reference belongs to the Java caller.
      global::Com.Mivadex.Starioextension.MelodySpeakerCommandBuilderSoundStorageArea p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.MelodySpeakerCommandBuilderSoundStorageArea> (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.SoundStorageArea = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// The only reference-typed property; values cross JNI as object handles rather than ints, so
    /// both directions need a handle conversion.
    /// </summary>
    public virtual unsafe global::Com.Mivadex.Starioextension.MelodySpeakerCommandBuilderSoundStorageArea SoundStorageArea {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getSoundStorageArea' and count(parameter)=0]"
      [Register ("getSoundStorageArea", "()Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder$SoundStorageArea;", "GetGetSoundStorageAreaHandler")]
      get {
        try {
          JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSoundStorageArea.()Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder$SoundStorageArea;", this, null);
          // TransferLocalRef hands the local reference returned by the call to the wrapper, so it
          // is released once and not leaked; the result may be an existing wrapper for the same
          // Java object.
          return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.MelodySpeakerCommandBuilderSoundStorageArea> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setSoundStorageArea' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.IMelodySpeakerCommandBuilder.SoundStorageArea']]"
      [Register ("setSoundStorageArea", "(Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder$SoundStorageArea;)V", "GetSetSoundStorageArea_Lcom_mivadex_starioextension_IMelodySpeakerCommandBuilder_SoundStorageArea_Handler")]
      set {
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // A null value is passed to Java as a zero handle, which Java sees as null; any other
          // value passes its current handle.
          __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setSoundStorageArea.(Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder$SoundStorageArea;)V", this, __args);
        } finally {
          // Keeps value reachable until the Java call has returned, so its handle is not released
          // by garbage collection in the middle of the call; being in finally, this holds even
          // when the call throws.
          global::System.GC.KeepAlive (value);
        }
      }
    }

    /// <summary>
    /// Cached delegate for Java calls to getVolume.
    /// </summary>
    static Delegate cb_getVolume;
#pragma warning disable 0169
    static Delegate GetGetVolumeHandler ()
    {
      if (cb_getVolume == null)
        cb_getVolume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVolume);
      return cb_getVolume;
    }

    /// <summary>
    /// Returns Volume from the managed peer to a Java caller.
    /// </summary>
    static int n_GetVolume (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Volume;
    }
#pragma warning restore 0169

    static Delegate cb_setVolume_I;
#pragma warning disable 0169
    static Delegate GetSetVolume_IHandler ()
    {
      if (cb_setVolume_I == null)
        cb_setVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVolume_I);
      return cb_setVolume_I;
    }

    /// <summary>
    /// Forwards a Java setVolume call to the managed Volume setter.
    /// </summary>
    static void n_SetVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      global::Com.Mivadex.Starioextension.SoundSetting __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.SoundSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.Volume = p0;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same pattern as Count, bound to Java getVolume and setVolume; the value passes through as a
    /// plain int with no range check here.
    /// </summary>
    public virtual unsafe int Volume {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='getVolume' and count(parameter)=0]"
      [Register ("getVolume", "()I", "GetGetVolumeHandler")]
      get {
        try {
          int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getVolume.()I", this, null);
          return __ret;
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='SoundSetting']/method[@name='setVolume' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("setVolume", "(I)V", "GetSetVolume_IHandler")]
      set {
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setVolume.(I)V", this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// The one member table for the class, created when the type is initialised; it maps the Java
    /// class name to SoundSetting, and every property, the constructor and the class-handle members
    /// read it.
    /// </summary>
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/SoundSetting", typeof (SoundSetting));
  }
}
