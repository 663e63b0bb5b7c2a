/*
 * Exposes a Java enum with three constants, Default, Invalid and Valid, as a managed class whose
 * instances wrap Java objects. Each constant getter reads a Java static field through JNI, and
 * ValueOf and Values call the enum's static Java methods. All members share the single static
 * _members table, which resolves fields and methods by name plus JNI signature against the nested
 * Java class. Results come back as JNI local references that are handed to wrapper objects, which
 * take ownership of them.
 */
using System;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.Util;
using Java.Nio;
using Java.Lang;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.PaperPresentStatusType']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderPaperPresentStatusType : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("Default")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType Default {
			get {
				// The id is the field name, a dot and the field's JNI type signature, which is how
				// _members locates the static field.
				const string __id = "Default.Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the returned
				// wrapper, so nothing here has to delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Default, reading the Invalid static field.
		/// </summary>
		[global::Android.Runtime.Register ("Invalid")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType Invalid {
			get {
				const string __id = "Invalid.Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Default, reading the Valid static field.
		/// </summary>
		[global::Android.Runtime.Register ("Valid")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType Valid {
			get {
				const string __id = "Valid.Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The "$" in the class name marks the Java nested type, and every field and method lookup
		/// in this class goes through this one table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType", typeof (CommandBuilderPaperPresentStatusType));

		/// <summary>
		/// Gives other code in this assembly the raw handle of the Java class reference held by
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle to the base class, taken from the same table as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was created with.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the wrapper takes over that
		/// reference or makes its own.
		/// </summary>
		internal CommandBuilderPaperPresentStatusType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;";
			// The name is turned into a Java string local reference, and the finally block deletes
			// it even if the Java call throws, for example when Java's valueOf rejects a name that
			// matches no constant.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// A one-slot argument buffer on the stack, valid only for the duration of this
				// call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java array reference is converted into a managed array of wrappers, and
			// TransferLocalRef passes ownership of that reference to the conversion.
			return (global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType));
		}
	}
}
