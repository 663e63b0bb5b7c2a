/*
 * Mirrors a Java printer-status object, exposing its public fields as read-write properties
 * alongside a no-argument constructor and clone. Each getter and setter goes straight to the Java
 * field through JNI, using an id made of the field name and its JNI type code. Nothing is cached
 * on the managed side, so a read shows the Java object's current value and a write reaches it at
 * once. All ids resolve through one static peer-members table bound to the Java class name. Raw, a
 * byte array, is the one field that needs JNI reference handling; the others are booleans and ints
 * passed by value.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;

namespace Com.Mivadex.Elvivan {
	/// <summary>
	/// <para>Printer status information that contains the status of a printer.</para>
	/// </summary>
	/// <remarks>
	/// <para>Printer status information that contains the status of a printer.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mivadex/elvivan/StarPrinterStatus", DoNotGenerateAcw=true)]
	public partial class StarPrinterStatus : global::Java.Lang.Object, global::Java.Lang.ICloneable {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='blackMarkError']"
		[Register ("blackMarkError")]
		public bool BlackMarkError {
			// The boolean properties all follow this pattern: the id pairs the Java field name
			// with Z, the JNI descriptor for boolean, and the two must match the Java declaration
			// for the field to resolve.
			get {
				const string __id = "blackMarkError.Z";
				
				// The read goes through this wrapper's handle, so it must happen while the wrapper
				// is still bound to its Java object and not after it has been disposed.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			// There is no managed copy to update, so any other holder of the same Java object sees
			// the new value straight away.
			set {
				const string __id = "blackMarkError.Z";
				try {
					
					// Passing a bool selects the boolean overload of SetValue, which matches the Z
					// in the id.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='compulsionSwitch']"
		[Register ("compulsionSwitch")]
		public bool CompulsionSwitch {
			// Each property read is its own JNI field access, so code that checks many flags in
			// turn makes one crossing per flag.
			get {
				const string __id = "compulsionSwitch.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "compulsionSwitch.Z";
				try {
					
					// The value is stored directly into the field without running any Java method,
					// so no Java-side code is triggered by the change.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='connectedInterface']"
		[Register ("connectedInterface")]
		public int ConnectedInterface {
			get {
				const string __id = "connectedInterface.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "connectedInterface.I";
				try {
					
					// Any int is stored as given, because this setter applies no range check.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='coverOpen']"
		[Register ("coverOpen")]
		public bool CoverOpen {
			get {
				const string __id = "coverOpen.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "coverOpen.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='cutterError']"
		[Register ("cutterError")]
		public bool CutterError {
			get {
				const string __id = "cutterError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "cutterError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='etbAvailable']"
		[Register ("etbAvailable")]
		public bool EtbAvailable {
			get {
				const string __id = "etbAvailable.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "etbAvailable.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='etbCounter']"
		[Register ("etbCounter")]
		public int EtbCounter {
			// Counters are read afresh on every access, so two reads in a row can differ if the
			// Java object was changed between them.
			get {
				const string __id = "etbCounter.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "etbCounter.I";
				try {
					
					// Like the boolean setters, this overwrites only this one field; related
					// fields such as etbAvailable are left as they were.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='headThermistorError']"
		[Register ("headThermistorError")]
		public bool HeadThermistorError {
			get {
				const string __id = "headThermistorError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "headThermistorError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='headUpError']"
		[Register ("headUpError")]
		public bool HeadUpError {
			get {
				const string __id = "headUpError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "headUpError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='jamError']"
		[Register ("jamError")]
		public bool JamError {
			get {
				const string __id = "jamError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "jamError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='mechError']"
		[Register ("mechError")]
		public bool MechError {
			get {
				const string __id = "mechError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mechError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='offline']"
		[Register ("offline")]
		public bool Offline {
			get {
				const string __id = "offline.Z";
				
				// Offline is its own Java field read directly, not computed from the error flags,
				// so each condition has to be checked separately.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "offline.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='overTemp']"
		[Register ("overTemp")]
		public bool OverTemp {
			get {
				const string __id = "overTemp.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "overTemp.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='pageModeCmdError']"
		[Register ("pageModeCmdError")]
		public bool PageModeCmdError {
			get {
				const string __id = "pageModeCmdError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "pageModeCmdError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='paperDetectionError']"
		[Register ("paperDetectionError")]
		public bool PaperDetectionError {
			get {
				const string __id = "paperDetectionError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "paperDetectionError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='paperPresent']"
		[Register ("paperPresent")]
		public bool PaperPresent {
			get {
				const string __id = "paperPresent.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "paperPresent.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='peelerPaperPresent']"
		[Register ("peelerPaperPresent")]
		public bool PeelerPaperPresent {
			get {
				const string __id = "peelerPaperPresent.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "peelerPaperPresent.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='presenterPaperJamError']"
		[Register ("presenterPaperJamError")]
		public bool PresenterPaperJamError {
			get {
				const string __id = "presenterPaperJamError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "presenterPaperJamError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='presenterPaperPresent']"
		[Register ("presenterPaperPresent")]
		public bool PresenterPaperPresent {
			get {
				const string __id = "presenterPaperPresent.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "presenterPaperPresent.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='presenterState']"
		[Register ("presenterState")]
		public int PresenterState {
			get {
				const string __id = "presenterState.I";
				
				// The state comes back as a raw int, and no mapping to an enum or name is applied.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "presenterState.I";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='raw']"
		[Register ("raw")]
		public IList<byte> Raw {
			get {
				// Descriptor [B names a Java byte array, so this field is fetched as an object
				// reference rather than as a primitive.
				const string __id = "raw.[B";
			
				// GetObjectValue yields a local reference to the array; JNI returns a null
				// reference when the Java field holds no array.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands that local reference over to the returned list, which is
				// why this getter does not delete it.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef) ;
			}
			set {
				const string __id = "raw.[B";
				// ToLocalJniHandle builds a Java byte array from the managed list and returns it
				// as a local reference, which is used only for the store below.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);	try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference does not clear the field, because SetValue has
					// already stored the array and the Java object keeps its own reference to it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='rawLength']"
		[Register ("rawLength")]
		public int RawLength {
			// rawLength is a separate Java field, and the Raw setter never touches it, so after
			// Raw is replaced this still holds the old number until it is set explicitly.
			get {
				const string __id = "rawLength.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "rawLength.I";
				try {
					
					// Storing a length neither resizes nor checks raw, because the two fields are
					// written independently.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='receiptBlackMarkDetection']"
		[Register ("receiptBlackMarkDetection")]
		public bool ReceiptBlackMarkDetection {
			get {
				const string __id = "receiptBlackMarkDetection.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "receiptBlackMarkDetection.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='receiptPaperEmpty']"
		[Register ("receiptPaperEmpty")]
		public bool ReceiptPaperEmpty {
			get {
				const string __id = "receiptPaperEmpty.Z";
				
				// Empty and the two near-empty flags below are three separate fields; reading one
				// tells nothing about the others.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "receiptPaperEmpty.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='receiptPaperNearEmptyInner']"
		[Register ("receiptPaperNearEmptyInner")]
		public bool ReceiptPaperNearEmptyInner {
			get {
				const string __id = "receiptPaperNearEmptyInner.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "receiptPaperNearEmptyInner.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='receiptPaperNearEmptyOuter']"
		[Register ("receiptPaperNearEmptyOuter")]
		public bool ReceiptPaperNearEmptyOuter {
			get {
				const string __id = "receiptPaperNearEmptyOuter.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "receiptPaperNearEmptyOuter.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='receiveBufferOverflow']"
		[Register ("receiveBufferOverflow")]
		public bool ReceiveBufferOverflow {
			get {
				const string __id = "receiveBufferOverflow.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "receiveBufferOverflow.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='slipBOF']"
		[Register ("slipBOF")]
		public bool SlipBOF {
			get {
				const string __id = "slipBOF.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "slipBOF.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='slipCOF']"
		[Register ("slipCOF")]
		public bool SlipCOF {
			get {
				const string __id = "slipCOF.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "slipCOF.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='slipPaperPresent']"
		[Register ("slipPaperPresent")]
		public bool SlipPaperPresent {
			get {
				const string __id = "slipPaperPresent.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "slipPaperPresent.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='slipTOF']"
		[Register ("slipTOF")]
		public bool SlipTOF {
			get {
				const string __id = "slipTOF.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "slipTOF.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='stackerFull']"
		[Register ("stackerFull")]
		public bool StackerFull {
			get {
				const string __id = "stackerFull.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "stackerFull.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='unrecoverableError']"
		[Register ("unrecoverableError")]
		public bool UnrecoverableError {
			get {
				const string __id = "unrecoverableError.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "unrecoverableError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='validationPaperPresent']"
		[Register ("validationPaperPresent")]
		public bool ValidationPaperPresent {
			get {
				const string __id = "validationPaperPresent.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "validationPaperPresent.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarPrinterStatus']/field[@name='voltageError']"
		[Register ("voltageError")]
		public bool VoltageError {
			get {
				const string __id = "voltageError.Z";
				
				// This wrapper adds no locking, so reads and writes made from several threads are
				// ordered only by whatever happens in JNI.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "voltageError.Z";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Raw JNI class handle from the shared peer table, the same handle that ThresholdClass
		/// reports.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>Returns the object peer members for interacting with custom Java types.</summary>
		/// <remarks>
		/// <para>This property provides access to object peer members for interacting with custom Java types.</para>
		/// </remarks>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			// Handing back the static table ties every field and method lookup for this type to
			// the Java class registered below.
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with ThresholdClass; the base class uses the two together
			// when it invokes Java methods on this instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a status object created by Java reaches managed code, for example as a return
		/// value; transfer decides whether this wrapper owns the reference it is given.
		/// </summary>
		protected StarPrinterStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe StarPrinterStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set during base construction means the Java object exists, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No arguments are passed, so the argument pointer is null, and the ()V signature
				// selects the Java no-argument constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes over the local reference and must come before
				// FinishCreateInstance, so the wrapper is bound when construction completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_clone;
		static Delegate GetCloneHandler ()
		{
			// The delegate is made once, on first request, and the same instance is returned after
			// that.
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clone);
			return cb_clone;
		}

		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the running JNI call, so the wrapper found
			// for it must not release it.
			StarPrinterStatus __this = global::Java.Lang.Object.GetObject<StarPrinterStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Clone is virtual, so a managed override supplies the result; it is returned to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}

		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
		public virtual unsafe global::Java.Lang.Object Clone ()
		{
			// The id names the Java clone method and its JNI signature: no arguments and an Object
			// result.
			const string __id = "clone.()Ljava/lang/Object;";
			try {
				// The call is dispatched virtually on the Java object, and the result is typed
				// only as Java.Lang.Object.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper that
				// GetObject produces, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Built once for the type; every field id and the clone id resolve against the Java class
		/// named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/StarPrinterStatus", typeof (StarPrinterStatus));
	}
}
