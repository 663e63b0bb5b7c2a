/*
 * Gives managed code the constants of the Java Mode enum nested in the bezel builder interface,
 * wrapped as a sealed subclass of Java.Lang.Enum. The Default, Invalid and Valid properties each
 * read one Java static field through _members. ValueOf resolves a constant from its name, and
 * Values lists them all; both do this by calling the enum's static Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IBezelCommandBuilder$Mode", DoNotGenerateAcw = true)]
	public sealed class BezelCommandBuilderMode : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']/field[@name='Default']"
		[Register ("Default")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderMode Default {
			get {
				// The descriptor after the dot must name the Mode type, not
				// AutomaticPageLengthType, or the Java field lookup fails. TransferLocalRef lets
				// GetObject free the local reference after wrapping it.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderMode> (_members.StaticFields.GetObjectValue ("Default.Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']/field[@name='Invalid']"
		[Register ("Invalid")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderMode Invalid {
			get {
				// The property wraps the Invalid constant. Nothing is cached, so each read crosses
				// into Java again.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderMode> (_members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']/field[@name='Valid']"
		[Register ("Valid")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderMode Valid {
			get {
				// This reads the Valid constant of this enum, which is a different Java class from
				// the page-length enum's Valid.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderMode> (_members.StaticFields.GetObjectValue ("Valid.Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field reads, static method calls and class handles for this type all go through this
		/// table, which is keyed to the nested Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IBezelCommandBuilder$Mode", typeof (BezelCommandBuilderMode));

		/// <summary>
		/// The new modifier hides Java.Lang.Enum's class_ref, so this member gives the Mode class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it is internal, so instances come only from wrapping
		/// references that Java hands out.
		/// </summary>
		internal BezelCommandBuilderMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.BezelCommandBuilderMode ValueOf (string p0)
		{
			// The finally block deletes this local string reference even when valueOf throws for
			// an unknown name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// For example, ValueOf("Default") returns the same Java constant that the Default
				// property reads.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;", __args);
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.Mode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.BezelCommandBuilderMode[] Values ()
		{
		  try {
				// The call has no arguments, so null is passed. GetArray releases the returned
				// array's local reference and builds managed wrappers for its elements.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;", null);
				return (global::Com.Mivadex.Starioextension.BezelCommandBuilderMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.BezelCommandBuilderMode));
			} finally {
			}
		}

	}
}
