/*
 * Exposes three Java enums nested in the Java ICommandBuilder interface (alignment position,
 * barcode symbology and bitmap rotation) to managed code as sealed Java.Lang.Enum wrappers. Each
 * class holds one static JniPeerMembers table keyed by its JNI class name. Every constant
 * property, ValueOf and Values call goes through that table to read a Java static field or invoke
 * a static method, then wraps the returned JNI local reference with GetObject or JNIEnv.GetArray.
 * No constant is cached on the managed side, so each property access is a JNI round trip. The
 * three classes share no state and repeat one layout, so a change to the pattern in one usually
 * belongs in all three.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	/// <summary>
	/// Binds the Java nested enum ICommandBuilder$AlignmentPosition. DoNotGenerateAcw is set
	/// because the Java class already exists and no Java callable wrapper is generated for it. The
	/// JNI name here must stay identical to the one passed to XAPeerMembers below.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$AlignmentPosition", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderAlignmentPosition : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java class, read from the class reference held by _members, so every
		/// caller sees the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding base classes this type's static member table, so field and method
		/// lookups resolve against the Java enum class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for. Both read from _members, so they cannot drift from
		/// the registered JNI name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type recorded in _members, which is this class itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Initialised once per type. It ties the JNI class name to this managed type, and the
		/// field and method IDs requested below are looked up through it by their string keys.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$AlignmentPosition", typeof (CommandBuilderAlignmentPosition));
		/// <summary>
		/// The Register name must match the Java constant, because the binding maps the property to
		/// that Java field.
		/// </summary>
		[global::Android.Runtime.Register ("Center")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition Center {
			get {
				// The key is "FieldName.TypeDescriptor". GetObjectValue returns a local reference
				// that GetObject takes over via TransferLocalRef, so no explicit DeleteLocalRef is
				// needed here. GetObject may return an existing wrapper for the same Java object
				// rather than a new one.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition> (_members.StaticFields.GetObjectValue ("Center.Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Center. Only the Java field name at the start of the key differs, and it
		/// must match the Java constant exactly.
		/// </summary>
		[global::Android.Runtime.Register ("Left")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition Left {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition> (_members.StaticFields.GetObjectValue ("Left.Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Third alignment constant, read from Java on every access like the other two.
		/// </summary>
		[global::Android.Runtime.Register ("Right")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition Right {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition> (_members.StaticFields.GetObjectValue ("Right.Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when a Java object of this enum needs a managed wrapper. The transfer argument says
		/// whether the wrapper takes over the incoming reference. Because it is internal, outside
		/// code cannot construct further enum instances.
		/// </summary>
		internal CommandBuilderAlignmentPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Looks up a constant by name through Java's static valueOf. For example, ValueOf("Left")
		/// yields the same Java constant as the Left property. Names are matched exactly, so "left"
		/// matches nothing and Java throws IllegalArgumentException.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition ValueOf (string p0)
		{
			// Creates a JNI local string reference from the managed string. The finally block
			// releases it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One-slot argument buffer on the stack, sized for valueOf's single String
				// parameter. It lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The method key is "name.descriptor". The descriptor must match the Java
				// signature exactly, or the method lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;", __args);
				// Takes ownership of the returned local reference while wrapping it.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the temporary string reference does not
				// stay in the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns every constant of the Java enum in Java's declaration order, as a managed array
		/// built on each call.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition[] Values ()
		{
			// Key for the static values method, which takes no arguments. The leading [ in the
			// return descriptor marks an array.
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;";
			try {
				// A null argument pointer is passed because values has no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of wrapper objects from the Java array and takes
				// over its local reference through TransferLocalRef.
				return (global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition));
			} finally {
			}
		}
	}

	/// <summary>
	/// Same binding layout as the alignment enum, applied to the Java nested enum BarcodeSymbology.
	/// Only the JNI names and the constants differ.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$BarcodeSymbology", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderBarcodeSymbology : global::Java.Lang.Enum {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Separate peer members for the barcode enum. IDs looked up here belong to this Java class
		/// only.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$BarcodeSymbology", typeof (CommandBuilderBarcodeSymbology));
		/// <summary>
		/// Each symbology property reads one Java static field by name, the same way the alignment
		/// constants do.
		/// </summary>
		[global::Android.Runtime.Register ("Code128")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Code128 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("Code128.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Code39")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Code39 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("Code39.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Code93")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Code93 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("Code93.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed property is Pascal-cased as Itf, but both the Register name and the field
		/// key keep the Java name ITF. Changing the key to match the property name would make the
		/// field lookup fail.
		/// </summary>
		[global::Android.Runtime.Register ("ITF")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Itf {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("ITF.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JAN13, and JAN8, NW7, UPCA and UPCE below, follow the same rule: the keys use the Java
		/// spelling, not the managed property name.
		/// </summary>
		[global::Android.Runtime.Register ("JAN13")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Jan13 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("JAN13.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("JAN8")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Jan8 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("JAN8.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NW7")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Nw7 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("NW7.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UPCA")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Upca {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("UPCA.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UPCE")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology Upce {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (_members.StaticFields.GetObjectValue ("UPCE.Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wrapping constructor for barcode constants, with the same ownership rules as the
		/// alignment one.
		/// </summary>
		internal CommandBuilderBarcodeSymbology (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Name lookup for barcode constants. For example, ValueOf("ITF") returns the constant
		/// behind Itf, while ValueOf("Itf") matches no Java constant.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology ValueOf (string p0)
		{
			// Local string reference, freed in finally whether or not valueOf succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The return descriptor names BarcodeSymbology, so the result is wrapped as this
				// class.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Lists every barcode constant Java declares, in declaration order.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;";
			try {
				// No arguments are passed, matching the empty parameter list in the descriptor.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The element type passed to GetArray decides which wrapper class each array entry
				// becomes.
				return (global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology));
			} finally {
			}
		}
	}

	/// <summary>
	/// Third binding, for the Java nested enum BitmapConverterRotation. Four constants are bound
	/// here: Left90, Normal, Right90 and Rotate180.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation", DoNotGenerateAcw=true)]
	public sealed class CommandBuilderBitmapConverterRotation : global::Java.Lang.Enum {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Peer members for the rotation enum, keyed by its JNI class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation", typeof (CommandBuilderBitmapConverterRotation));
		/// <summary>
		/// Like the other constants, the field key starts with the Java field name and ends with
		/// this enum's type descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("Left90")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation Left90 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation> (_members.StaticFields.GetObjectValue ("Left90.Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Normal is a Java constant like the rest. Its field key is built the same way, with no
		/// default handling on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("Normal")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation Normal {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation> (_members.StaticFields.GetObjectValue ("Normal.Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Right90")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation Right90 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation> (_members.StaticFields.GetObjectValue ("Right90.Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Rotate180")]
		public static global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation Rotate180 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation> (_members.StaticFields.GetObjectValue ("Rotate180.Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wrapping constructor used when a rotation constant crosses from Java.
		/// </summary>
		internal CommandBuilderBitmapConverterRotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Exact-name lookup. For example, ValueOf("Rotate180") returns the Rotate180 constant, and
		/// a name with no matching constant makes Java throw.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation ValueOf (string p0)
		{
			// Released in finally, even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Lists every rotation constant in Java's declaration order.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation[] Values ()
		{
			const string __id = "values.()[Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The local reference to the Java array is handed over to GetArray, so nothing is
				// left to delete here.
				return (global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation));
			} finally {
			}
		}
	}
}
