/*
 * Wraps a Java enum whose only constant, Command, is exposed as a static property that reads the
 * Java field on each access. ValueOf and Values call the enum's static valueOf and values methods
 * through JNI. One static JniPeerMembers, built from the nested Java class name, serves every
 * member. Instances are only created when Java hands back a reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InitializationType']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$InitializationType", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderInitializationType : global::Java.Lang.Enum {


		/// <summary>
		/// Lookup table shared by every member here. Field and method ids are keyed to the Java
		/// class named by this string.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$InitializationType", typeof (CommandBuilderInitializationType));

		/// <summary>
		/// Hides the base class_ref so the returned handle belongs to this enum's class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's table, so inherited calls such as Name() target the
		/// right Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle checked as the dispatch boundary for this sealed type.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with that handle.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InitializationType']/field[@name='Command']"
		[global::Android.Runtime.Register ("Command")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInitializationType Command {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Reads the Java field Command through its "name.descriptor" id and wraps the
				// result, transferring the local reference to the wrapper. A Java enum constant is
				// one object, so repeated reads refer to the same Java instance.
				return CommandBuilderInitializationType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInitializationType>(_members.StaticFields.GetObjectValue ("Command.Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reached only from GetObject or GetArray.
		/// </summary>
		internal CommandBuilderInitializationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$InitializationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderInitializationType ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;";
			// Local reference to the Java copy of the name, deleted in the finally below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// ValueOf("Command") yields the same Java object as the Command property; any
				// other name makes the Java side throw.
				return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderInitializationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Released on both the normal and the exception path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$InitializationType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderInitializationType[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Because there is a single constant, the copied managed array holds one wrapper;
				// a new array is built on each call.
				return (global::Com.Mivadex.Starioextension.CommandBuilderInitializationType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderInitializationType));
			} finally {
			}
		}

	}
}
