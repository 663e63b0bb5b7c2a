/*
 * Exposes a Java enum type to C# through JNI. Each named constant is a static property that reads
 * the matching Java static field and wraps it as a managed peer. ValueOf looks a constant up by
 * its Java name, and Values returns all constants. The properties and methods share one static
 * JniPeerMembers keyed to the Java class name, which supplies the class handle and the field and
 * method lookups. C# code cannot construct instances; they only come back from Java through
 * GetObject or GetArray, which use the internal handle constructor. No call order is needed,
 * because every member resolves what it uses when it is called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.CutPaperAction']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$CutPaperAction", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderCutPaperAction : global::Java.Lang.Enum {


		/// <summary>
		/// Built once per type from the JNI class name of the nested Java enum, with '$' separating
		/// the outer and inner class. Every field read and static call in this class goes through
		/// it, keyed by "name.descriptor" strings, so a typo in one of those strings fails only at
		/// the call that uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$CutPaperAction", typeof (CommandBuilderCutPaperAction));

		/// <summary>
		/// Hides the base class's class_ref with `new`, so code using this type gets this Java
		/// class's handle rather than the handle for java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the binding base class the shared lookup table, so inherited members such as
		/// Name() and Ordinal() run against this Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this Java class as the boundary the binding base class checks when it dispatches
		/// calls on an instance. Because the type is sealed, the class is the same for every
		/// instance.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass, taken from the same shared table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.CutPaperAction']/field[@name='FullCut']"
		[global::Android.Runtime.Register ("FullCut")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction FullCut {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Reads the Java static field on every access; the result is not cached on the
				// managed side. The id joins the field name and its JNI type descriptor with a
				// dot, where "L...;" names the object type. TransferLocalRef hands the local
				// reference from the read to the wrapper, so nothing is left for the caller to
				// release.
				return CommandBuilderCutPaperAction.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction>(_members.StaticFields.GetObjectValue ("FullCut.Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.CutPaperAction']/field[@name='FullCutWithFeed']"
		[global::Android.Runtime.Register ("FullCutWithFeed")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction FullCutWithFeed {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Same read as FullCut with a different field name; each name gets its own field
				// id in the shared table.
				return CommandBuilderCutPaperAction.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction>(_members.StaticFields.GetObjectValue ("FullCutWithFeed.Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.CutPaperAction']/field[@name='PartialCut']"
		[global::Android.Runtime.Register ("PartialCut")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction PartialCut {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// A Java enum constant is a single object, so every read of this field yields a
				// wrapper over the same Java instance.
				return CommandBuilderCutPaperAction.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction>(_members.StaticFields.GetObjectValue ("PartialCut.Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.CutPaperAction']/field[@name='PartialCutWithFeed']"
		[global::Android.Runtime.Register ("PartialCutWithFeed")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction PartialCutWithFeed {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// To add a constant, copy one of these properties and change both the Register
				// name and the name before the dot in the id string.
				return CommandBuilderCutPaperAction.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction>(_members.StaticFields.GetObjectValue ("PartialCutWithFeed.Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used by GetObject and GetArray to wrap an existing Java reference; transfer tells the
		/// base constructor whether the wrapper takes over that reference.
		/// </summary>
		internal CommandBuilderCutPaperAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$CutPaperAction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;";
			// Creates a JNI local reference holding a Java copy of the name. The try/finally below
			// releases it on every path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the Java enum's static valueOf with the single string argument. A name
				// that matches no constant makes the Java side throw, and that exception leaves
				// this method.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// For example, ValueOf("FullCut") returns a wrapper over the same Java object that
				// the FullCut property reads. The `!` only silences the nullable warning and makes
				// no check at run time.
				return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCutPaperAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when valueOf throws, so the local reference is not leaked while the
				// exception propagates.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$CutPaperAction']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;";
			try {
				// Calls Java's static values(), which by the language rules returns a new array of
				// the constants in declaration order on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed array of wrappers and, through
				// TransferLocalRef, releases the Java array's local reference. Changing the
				// returned array therefore affects neither Java nor later calls.
				return (global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderCutPaperAction));
			} finally {
			}
		}

	}
}
