/*
 * Lets managed code read and look up the constants of a Java enum that is nested in the bezel
 * builder interface. Each of the three static properties reads the Java static field of the same
 * name through the shared _members table and wraps the Java object it gets back. ValueOf and
 * Values call the Java enum's own static valueOf and values methods through that same table.
 * Members are found by strings that pair a JNI name with its type descriptor, not by cached IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType", DoNotGenerateAcw = true)]
	public sealed class BezelCommandBuilderAutomaticPageLengthType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']/field[@name='Default']"
		[Register ("Default")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType Default {
			get {
				// The key is the field name, a dot, then the JNI descriptor of the field's type.
				// TransferLocalRef hands the fresh local reference to GetObject, which releases it
				// once the managed wrapper holds the object, so callers have nothing to free.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType> (_members.StaticFields.GetObjectValue ("Default.Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']/field[@name='Invalid']"
		[Register ("Invalid")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType Invalid {
			get {
				// This is the same lookup as Default, for the Invalid field. The getter reads the
				// Java field again on every access instead of keeping a wrapper.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType> (_members.StaticFields.GetObjectValue ("Invalid.Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']/field[@name='Valid']"
		[Register ("Valid")]
		public static global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType Valid {
			get {
				// This reads the Valid field the same way as the other two properties.
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType> (_members.StaticFields.GetObjectValue ("Valid.Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This binds the JNI class path to this managed type; the $ marks the nested Java type.
		/// Every field access, static method call and class handle in this type goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType", typeof (BezelCommandBuilderAutomaticPageLengthType));

		/// <summary>
		/// The new modifier hides the inherited member, so code that asks for class_ref gets this
		/// enum's Java class rather than the Java.Lang.Enum class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this enum's own Java class and managed type, both taken
		/// from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject uses this to wrap a Java reference it already has. Because the constructor is
		/// internal, managed callers cannot make new constants; they only wrap ones that Java
		/// returns.
		/// </summary>
		internal BezelCommandBuilderAutomaticPageLengthType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType ValueOf (string p0)
		{
			// The managed string becomes a Java local reference. The finally block frees it
			// whether or not the call throws, so repeated lookups do not fill the local reference
			// table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot matches the single String parameter in the signature, and it
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the name exactly and is case sensitive. ValueOf("Valid")
				// gives the same constant as the Valid property, while "valid" makes the Java
				// method throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;", __args);
				return Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='IBezelCommandBuilder.AutomaticPageLengthType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType[] Values ()
		{
		  try {
				// Null arguments fit the empty parameter list. GetArray turns the returned Java
				// array into a managed array of wrappers, in the enum's declaration order, and
				// takes over the local reference to the array.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;", null);
				return (global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType));
			} finally {
			}
		}

	}
}
