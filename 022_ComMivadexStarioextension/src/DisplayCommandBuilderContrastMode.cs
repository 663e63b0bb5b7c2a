/*
 * Exposes the seven Java enum constants of IDisplayCommandBuilder$ContrastMode to managed code as
 * wrapper objects. Every member works through the shared static _members table. A property reads
 * one named static field of the Java class, and ValueOf and Values call the Java static methods of
 * the same names. Each JNI reference that comes back is wrapped by GetObject or GetArray, which
 * take ownership of it. Nothing is cached here, so each access makes a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Com.Mivadex.Starioextension {
	/// <summary>
	/// <para>Enumeration for LCD display contrast setting.</para>
	/// </summary>
	/// <java-name>com/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode</java-name>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode", DoNotGenerateAcw=true)]
	public sealed class DisplayCommandBuilderContrastMode : global::Java.Lang.Enum {


		/// <java-name>
		/// Default
		/// </java-name>
		[Register ("Default")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Default {
			get {
				// The key joins the Java field name and its JNI type signature. The field name
				// must match the Java constant exactly, so renaming the property is harmless but
				// editing the string breaks the lookup. TransferLocalRef hands the returned local
				// reference to the wrapper, which then frees it.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Default.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Minus1
		/// </java-name>
		[Register ("Minus1")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Minus1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Minus1.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Minus2
		/// </java-name>
		[Register ("Minus2")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Minus2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Minus2.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Minus3
		/// </java-name>
		[Register ("Minus3")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Minus3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Minus3.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Plus1
		/// </java-name>
		[Register ("Plus1")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Plus1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Plus1.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Plus2
		/// </java-name>
		[Register ("Plus2")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Plus2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Plus2.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Plus3
		/// </java-name>
		[Register ("Plus3")]
		public static global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode Plus3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (_members.StaticFields.GetObjectValue ("Plus3.Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives other code in this assembly the raw JNI class handle that _members already holds.
		/// </summary>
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

		/// <summary>
		/// Both threshold members read from _members, so the class handle and managed type the base
		/// class sees match the table used for every field and method lookup.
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
		/// Wraps an existing Java handle. Because it is internal, code outside the assembly cannot
		/// create instances and must get them through the properties, ValueOf or Values.
		/// </summary>
		internal DisplayCommandBuilderContrastMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once at type initialisation. The first string is the JNI class name, where $
		/// marks ContrastMode as nested in IDisplayCommandBuilder. Every field key and method key
		/// below is resolved against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode", typeof (DisplayCommandBuilderContrastMode));

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode ValueOf (string p0)
		{
			// Makes a Java string local reference from the name; the finally block frees it.
			IntPtr jnistr_p0 = Android.Runtime.JNIEnv.NewString (p0);
			try {
				// A one-slot stack buffer matches the single String parameter of valueOf.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jnistr_p0);
				// Java's enum valueOf matches names exactly. "Plus1" returns Plus1, while "plus1"
				// makes the Java side throw, and that exception reaches the managed caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether valueOf returns or throws, so the temporary Java string never
				// outlives the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnistr_p0);
			}
		}


		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;", "")]
		public static new unsafe global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode[] Values ()
		{
			try {
				// values takes no arguments, hence the null argument pointer. Java returns a new
				// array of all constants in declaration order, here seven.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode;", null);
				// GetArray builds a managed array of wrappers and takes ownership of the array
				// reference. The cast holds because the element type passed in is this class.
				return (global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode[])global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode));
			} finally {
			}
		}

	}
}
