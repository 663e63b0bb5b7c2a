/*
 * Exposes the three Java enum constants Blink, Off and On of IDisplayCommandBuilder$CursorMode as
 * managed wrappers. Each property reads a static field through the shared _members table and wraps
 * the returned handle. ValueOf and Values reach the Java class's own static methods through that
 * same table.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Com.Mivadex.Starioextension {
	/// <summary>
	/// <para>Enumeration for LCD display cursor mode setting.</para>
	/// </summary>
	/// <java-name>com/mivadex/starioextension/IDisplayCommandBuilder$CursorMode</java-name>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IDisplayCommandBuilder$CursorMode", DoNotGenerateAcw=true)]
	public sealed class DisplayCommandBuilderCursorMode : global::Java.Lang.Enum {


		/// <java-name>
		/// Blink
		/// </java-name>
		[Register ("Blink")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode Blink {
			get {
				// Each read is a new JNI static-field lookup keyed by name plus type signature.
				// GetObject takes over the local reference, so repeated reads do not accumulate
				// references.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode> (_members.StaticFields.GetObjectValue ("Blink.Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Off
		/// </java-name>
		[Register ("Off")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode Off {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode> (_members.StaticFields.GetObjectValue ("Off.Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// On
		/// </java-name>
		[Register ("On")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode On {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode> (_members.StaticFields.GetObjectValue ("On.Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so outside code can only obtain the three existing constants, never create
		/// one.
		/// </summary>
		internal DisplayCommandBuilderCursorMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI class name here must match the $-nested Java type. Every "Name.Signature" key in
		/// this class is looked up on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IDisplayCommandBuilder$CursorMode", typeof (DisplayCommandBuilderCursorMode));

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode ValueOf (string p0)
		{
			// The Java copy of the name lives only for this call and is deleted in the finally
			// block.
			IntPtr jnistr_p0 = Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jnistr_p0);
				// Only exact Java names resolve. "Blink" yields Blink, while "blink" or "ON" makes
				// Java throw, and the managed caller sees that exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnistr_p0);
			}
		}


		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode[] Values ()
		{
			try {
				// Passing null supplies no arguments. The result is a new Java array holding
				// Blink, Off and On in declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$CursorMode;", null);
				// Converts the Java array into a managed array of this type and releases the Java
				// array reference through the ownership transfer.
				return (global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode[])global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode));
			} finally {
			}
		}

	}
}
