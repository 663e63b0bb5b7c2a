/*
 * Exposes a Java exception class to managed code so it can be created, thrown and caught as a
 * Java.Lang.Exception, and so its integer error code can be read. One static peer-members table
 * binds the Java class name to this type, and both constructors and the ErrorCode getter resolve
 * their JNI ids through it. Creating an instance takes two steps: the Java object is built, then
 * its handle is bound to this wrapper. A registered callback lets a Java call to getErrorCode
 * reach an override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.ComponentModel;

namespace Com.Mivadex.Elvivan {
	/// <summary>
	/// <para>This class is Android Exception class</para>
	/// </summary>
	/// <remarks>
	/// <para>This class is Android Exception class</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mivadex/elvivan/ElviVanPortException", DoNotGenerateAcw=true)]
	public partial class ElviVanPortException : global::Java.Lang.Exception {
		/// <summary>
		/// Gives the raw JNI class handle from the shared peer table, for callers that need the
		/// jclass of this exception directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>Returns the object peer members for interacting with custom Java types.</summary>
		/// <remarks>
		/// <para>This property provides access to object peer members for interacting with custom Java types.</para>
		/// </remarks>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			// Returns the same static table that every member below uses, so all lookups for this
			// type share one binding to the Java class.
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class this wrapper binds; the base class uses it together with
			// ThresholdType when it invokes Java methods on this instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java exception that already exists, such as one raised on the Java side;
		/// transfer decides whether this wrapper takes over the given reference or leaves it with
		/// the caller.
		/// </summary>
		protected ElviVanPortException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ElviVanPortException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object was already attached during base construction,
			// so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string held by a local reference, which the finally block
			// deletes once the Java constructor has run and holds its own reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// SetHandle must run between StartCreateInstance and FinishCreateInstance, so that
				// this wrapper already owns the new object's handle when construction completes.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe ElviVanPortException (string p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Same two-step creation as the one-argument constructor, with the int passed by
				// value as a second JNI argument after the string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getErrorCode;
		static Delegate GetGetErrorCodeHandler ()
		{
			// The delegate is built on the first request and reused for every later one.
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the reference belongs to the current JNI call, so the
			// wrapper found here must not release it.
			ElviVanPortException __this = global::Java.Lang.Object.GetObject<ElviVanPortException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ErrorCode is virtual, so an override in a managed subclass answers the Java call.
			return __this.ErrorCode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPortException']/method[@name='getErrorCode' and count(parameter)=0]"
		public virtual unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				// The id is the Java method name plus its JNI signature: no arguments and an int
				// result.
				const string __id = "getErrorCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Built once for the type; every id string above resolves against the Java class named
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/ElviVanPortException", typeof (ElviVanPortException));
	}
}
