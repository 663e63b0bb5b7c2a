/*
 * Exposes the Failure, Invalid and Success constants of a Java enum nested in
 * IPeripheralCommandParser to .NET code through JNI. Each static property reads the matching Java
 * static field by name and type signature through the shared _members table, and GetObject wraps
 * the returned reference in a managed peer of this class. Values and ValueOf call the enum's
 * static values() and valueOf(String) methods in the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	[Register ("com/mivadex/starioextension/IPeripheralCommandParser$ParseResult", DoNotGenerateAcw = true)]
	public sealed class PeripheralCommandParserParseResult : global::Java.Lang.Enum {
		[Register ("Failure")]
		public static PeripheralCommandParserParseResult Failure {
			get {
				// TransferLocalRef hands the field's local reference over to GetObject, which
				// releases it after wrapping; the text after the field name is its JNI type
				// signature, and if it does not match the Java field the lookup fails at run time.
				return GetObject<PeripheralCommandParserParseResult> (_members.StaticFields.GetObjectValue ("Failure.Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Invalid")]
		public static PeripheralCommandParserParseResult Invalid {
			get {
				return GetObject<PeripheralCommandParserParseResult> (_members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Success")]
		public static PeripheralCommandParserParseResult Success {
			get {
				return GetObject<PeripheralCommandParserParseResult> (_members.StaticFields.GetObjectValue ("Success.Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the Java class path to this managed type; every field read, method call, class_ref
		/// and threshold lookup here goes through this table, so the path must name the real Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IPeripheralCommandParser$ParseResult", typeof (PeripheralCommandParserParseResult));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer tells the peer whether it
		/// takes ownership of javaReference.
		/// </summary>
		internal PeripheralCommandParserParseResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("values", "()[Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;", "")]
		public static unsafe PeripheralCommandParserParseResult[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;", null);
				// GetArray copies the returned Java array into a managed array, wrapping each
				// element as this type, and takes ownership of the array's local reference.
				return (PeripheralCommandParserParseResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (PeripheralCommandParserParseResult));
			} finally {
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;", "")]
		public static unsafe PeripheralCommandParserParseResult ValueOf (string p0)
		{
			// The Java string is a local reference that must be freed, so the finally block
			// deletes it even when valueOf throws, as Java's Enum.valueOf does for a name with no
			// matching constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot stack buffer carries the string handle as the single argument to
				// valueOf.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IPeripheralCommandParser$ParseResult;", __args);
				return GetObject<PeripheralCommandParserParseResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
