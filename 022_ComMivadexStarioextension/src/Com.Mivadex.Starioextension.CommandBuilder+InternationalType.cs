/*
 * Binds a Java enum of sixteen constants to C# over JNI. Each constant is a static property that
 * reads the Java static field of the same name and wraps it, with no managed caching, so each
 * access is a JNI call. ValueOf resolves a Java constant name and Values copies out all the
 * constants in Java declaration order. Every member goes through one static JniPeerMembers keyed
 * to the nested Java class. Two properties, Uk and Usa, differ in case from their Java fields "UK"
 * and "USA". Java names, not C# property names, are what ValueOf and the field ids use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$InternationalType", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderInternationalType : global::Java.Lang.Enum {


		/// <summary>
		/// Shared lookup table for the Java class named here. The table keys all the field and
		/// method id strings below against this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$InternationalType", typeof (CommandBuilderInternationalType));

		/// <summary>
		/// Uses `new` to hide the inherited class_ref, returning this enum's class handle instead.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Passes the table to the base class, so inherited Name() and Ordinal() act on this Java
		/// class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class the binding base class treats as the dispatch boundary; it is fixed
		/// because the type is sealed.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that goes with ThresholdClass.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Denmark']"
		[global::Android.Runtime.Register ("Denmark")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Denmark {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Reads the Java static field Denmark by the id "field name.type descriptor" and
				// wraps it. TransferLocalRef gives the local reference to the wrapper, so the
				// caller releases nothing.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Denmark.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Denmark2']"
		[global::Android.Runtime.Register ("Denmark2")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Denmark2 {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Denmark2 is a separate Java field with its own id, not a variant of Denmark; the
				// two are different constants.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Denmark2.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='France']"
		[global::Android.Runtime.Register ("France")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType France {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Every access reads the field again through JNI; keep the value in a local when
				// it is used repeatedly.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("France.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Germany']"
		[global::Android.Runtime.Register ("Germany")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Germany {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Java enum constants are single objects, so each read of Germany wraps the same
				// Java instance.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Germany.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Ireland']"
		[global::Android.Runtime.Register ("Ireland")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Ireland {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// To tell constants apart, Name() returns the Java field name, here "Ireland", and
				// Ordinal() returns its position among the sixteen.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Ireland.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Italy']"
		[global::Android.Runtime.Register ("Italy")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Italy {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// The Register name and the part of the id before the dot must both match the Java
				// field; a mismatch fails only when this property is read.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Italy.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Japan']"
		[global::Android.Runtime.Register ("Japan")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Japan {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Follows the same read-and-wrap pattern as the other constants; only the field
				// name in the id changes.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Japan.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Korea']"
		[global::Android.Runtime.Register ("Korea")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Korea {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// The descriptor after the dot is the same for all sixteen fields, because each
				// field has the enum's own type.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Korea.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='LatinAmerica']"
		[global::Android.Runtime.Register ("LatinAmerica")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType LatinAmerica {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Field name LatinAmerica is used verbatim in the id and must match the Java
				// field's case exactly.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("LatinAmerica.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Legal']"
		[global::Android.Runtime.Register ("Legal")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Legal {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Reads the Java field Legal; like every constant, it is available once the Java
				// class has initialised.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Legal.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Norway']"
		[global::Android.Runtime.Register ("Norway")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Norway {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Each constant's id is looked up separately in the shared table.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Norway.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Spain']"
		[global::Android.Runtime.Register ("Spain")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Spain {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Spain and Spain2, below, are distinct constants with their own fields and
				// ordinals.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Spain.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Spain2']"
		[global::Android.Runtime.Register ("Spain2")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Spain2 {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Reads field Spain2, a separate Java field with its own id.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Spain2.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='Sweden']"
		[global::Android.Runtime.Register ("Sweden")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Sweden {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// Follows the same pattern as the other country fields; the wrapper owns the local
				// reference returned by the read.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("Sweden.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='UK']"
		[global::Android.Runtime.Register ("UK")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Uk {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// The C# name is Uk, but the Register name and the id keep the Java spelling "UK".
				// Renaming the property is harmless, while changing the string breaks the field
				// lookup.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("UK.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder.InternationalType']/field[@name='USA']"
		[global::Android.Runtime.Register ("USA")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderInternationalType Usa {
			get {
				const global::System.Reflection.BindingFlags __fieldReflectionFlags = (global::System.Reflection.BindingFlags) (global::System.Reflection.BindingFlags.ExactBinding | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public);
				// The C# property is Usa, but the Java field read here is "USA". ValueOf("Usa")
				// would not match it, whereas ValueOf("USA") would.
				return CommandBuilderInternationalType.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderInternationalType>(_members.StaticFields.GetObjectValue ("USA.Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Only GetObject and GetArray use this, to wrap Java references; the transfer argument
		/// decides who releases the reference.
		/// </summary>
		internal CommandBuilderInternationalType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$InternationalType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderInternationalType ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;";
			// Creates a JNI local reference to a Java copy of the name, which the finally below
			// frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the enum's static valueOf, which matches Java names exactly and
				// case-sensitively; a name with no match makes the Java call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// For example, ValueOf("UK") wraps the same Java object that Uk reads, while
				// ValueOf("Uk") throws. The `!` makes no check at run time.
				return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderInternationalType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the name's local reference even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ICommandBuilder$InternationalType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderInternationalType[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;";
			try {
				// values() returns a fresh Java array of all sixteen constants in declaration
				// order.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a new managed array of wrappers from it and releases the Java
				// array reference, so callers may modify the result freely.
				return (global::Com.Mivadex.Starioextension.CommandBuilderInternationalType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderInternationalType));
			} finally {
			}
		}

	}
}
