/*
 * Exposes the fourteen Java enum constants of IDisplayCommandBuilder$InternationalType, which
 * select an international character set for the LCD display, as managed wrappers. All members
 * share the static _members table. Each property reads one static field by a "Name.Signature" key,
 * and ValueOf and Values call the Java static methods of the same names. Managed property names do
 * not always equal the Java names: Uk and Usa map to the Java fields UK and USA. Code that moves
 * between the two through ValueOf must use the Java spelling.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Com.Mivadex.Starioextension {
	/// <summary>
	/// <para>Enumeration for international character setting for LCD display.</para>
	/// </summary>
	/// <java-name>com/mivadex/starioextension/IDisplayCommandBuilder$InternationalType</java-name>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IDisplayCommandBuilder$InternationalType", DoNotGenerateAcw=true)]
	public sealed class DisplayCommandBuilderInternationalType : global::Java.Lang.Enum {


		/// <java-name>
		/// Denmark
		/// </java-name>
		[Register ("Denmark")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Denmark {
			get {
				// The text before the dot is the Java field name and the rest is its JNI type
				// signature. Both must match the Java class or the lookup fails at run time.
				// GetObject wraps the handle and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Denmark.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Denmark2
		/// </java-name>
		[Register ("Denmark2")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Denmark2 {
			get {
				// Denmark2 is a separate Java constant from Denmark, read through its own field
				// key.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Denmark2.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// France
		/// </java-name>
		[Register ("France")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType France {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("France.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Germany
		/// </java-name>
		[Register ("Germany")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Germany {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Germany.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Italy
		/// </java-name>
		[Register ("Italy")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Italy {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Italy.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Japan
		/// </java-name>
		[Register ("Japan")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Japan {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Japan.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Korea
		/// </java-name>
		[Register ("Korea")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Korea {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Korea.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// LatinAmerica
		/// </java-name>
		[Register ("LatinAmerica")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType LatinAmerica {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("LatinAmerica.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Norway
		/// </java-name>
		[Register ("Norway")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Norway {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Norway.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Spain
		/// </java-name>
		[Register ("Spain")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Spain {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Spain.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Spain2
		/// </java-name>
		[Register ("Spain2")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Spain2 {
			get {
				// Spain2 is a separate constant with its own field, distinct from Spain.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Spain2.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Sweden
		/// </java-name>
		[Register ("Sweden")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Sweden {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("Sweden.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// UK
		/// </java-name>
		[Register ("UK")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Uk {
			get {
				// The managed property is Uk, but the field key uses the Java name UK. Renaming
				// the property is safe, while changing "UK" in the key breaks the read.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("UK.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// USA
		/// </java-name>
		[Register ("USA")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType Usa {
			get {
				// As with Uk, the managed name Usa differs from the Java field USA named in the
				// key.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (_members.StaticFields.GetObjectValue ("USA.Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java enum class, taken from _members for use inside this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the same member table every lookup here uses.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type come from _members as well, so they always name this Java
		/// class and this managed type.
		/// </summary>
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
		/// Internal constructor that wraps an existing Java handle. Outside code gets instances
		/// only through the properties, ValueOf or Values.
		/// </summary>
		internal DisplayCommandBuilderInternationalType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once at type initialisation. The $ in the JNI name marks InternationalType as
		/// nested in IDisplayCommandBuilder, and typeof ties the table to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IDisplayCommandBuilder$InternationalType", typeof (DisplayCommandBuilderInternationalType));

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType ValueOf (string p0)
		{
			// Creates a Java string local reference for the name; the finally block releases it.
			IntPtr jnistr_p0 = Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One stack slot for the single String argument that valueOf takes.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jnistr_p0);
				// The Java name is matched exactly. ValueOf("UK") returns the constant exposed as
				// Uk, while ValueOf("Uk") or ValueOf("LATINAMERICA") makes the Java side throw,
				// and that exception propagates to the caller after the finally block runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string on both the normal and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnistr_p0);
			}
		}


		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType[] Values ()
		{
			try {
				// values takes no arguments, so the argument pointer is null. Java returns a new
				// array of all fourteen constants in declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$InternationalType;", null);
				// GetArray wraps each element and takes over the array reference. The cast is
				// valid because the element type requested is this class.
				return (global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType[])global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType));
			} finally {
			}
		}

	}
}
