/*
 * Makes a Java enum with the two constants A and B usable from C# over JNI. Each constant property
 * reads the Java static field of that name and wraps the object. ValueOf maps a Java name to its
 * constant, and Values lists all of them. All lookups go through one static JniPeerMembers tied to
 * the nested Java class, and instances arrive only from Java through the internal handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.FontStyleType']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$FontStyleType", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderFontStyleType : global::Java.Lang.Enum {


		/// <summary>
		/// The shared JNI lookup table for this type. The class name string must match the Java
		/// binary name exactly, including the '$' before the nested class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$FontStyleType", typeof (CommandBuilderFontStyleType));

		/// <summary>
		/// Shadows the inherited class_ref so that this type's class handle is the one returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets inherited members such as Name() and Ordinal() resolve against this Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle that the binding base class uses as the dispatch boundary for
		/// instances.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.FontStyleType']/field[@name='A']"
		[global::Android.Runtime.Register ("A")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType A {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Each access goes through JNI to read field A; hold the result in a local when it
				// is used in a loop. The wrapper takes ownership of the local reference from the
				// read.
				return CommandBuilderFontStyleType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType>(_members.StaticFields.GetObjectValue ("A.Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.FontStyleType']/field[@name='B']"
		[global::Android.Runtime.Register ("B")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType B {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Works like A, but the id is keyed by field B, and each id is looked up
				// separately.
				return CommandBuilderFontStyleType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType>(_members.StaticFields.GetObjectValue ("B.Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Only GetObject and GetArray call this, wrapping a reference that Java already holds.
		/// </summary>
		internal CommandBuilderFontStyleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$FontStyleType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;";
			// The Java copy of the name is a local reference that the finally below deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// ValueOf("B") returns the same Java object that the B property reads. A name that
				// matches no constant makes the Java call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderFontStyleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the argument's local reference whether or not valueOf returned.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$FontStyleType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array from values() into a fresh managed array, A then B in
				// declaration order, and releases the Java array's reference.
				return (global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderFontStyleType));
			} finally {
			}
		}

	}
}
