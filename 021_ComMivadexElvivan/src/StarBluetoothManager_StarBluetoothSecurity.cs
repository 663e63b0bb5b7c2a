/*
 * Wraps the Java enum StarBluetoothManager$StarBluetoothSecurity so its constants can be used from
 * managed code, including as the type of StarBluetoothManager.SecurityType. Three constant
 * properties each read the Java static field of the same name on every access and wrap the
 * returned reference. ValueOf and Values call the Java enum's static methods through this type's
 * own _members table. The class is sealed and its only constructor wraps an existing handle, so
 * every instance comes from a Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Elvivan {
	public partial class StarBluetoothManager {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']"
		[global::Android.Runtime.Register ("com/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity", DoNotGenerateAcw=true)]
		public sealed class StarBluetoothSecurity : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity Disable {
				// Reads the DISABLE static field each time; the managed side keeps no copy of the
				// constant.
				get {
					// The key pairs the field name with its JNI type, the nested enum class
					// itself.
					const string __id = "DISABLE.Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;";

					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Takes ownership of the field's local reference while finding or creating the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']/field[@name='PINCODE']"
			[Register ("PINCODE")]
			public static global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity Pincode {
				// Reads the PINCODE static field on every access.
				get {
					const string __id = "PINCODE.Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;";

					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Wraps the field value, releasing the local reference through
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']/field[@name='SSP']"
			[Register ("SSP")]
			public static global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity Ssp {
				// Reads the SSP static field on every access.
				get {
					const string __id = "SSP.Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;";

					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Handle of the Java enum class as resolved by this type's _members. It is separate
			/// from the outer class's class_ref because each type has its own table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points runtime lookups at this nested Java class instead of java.lang.Enum.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Marks this class as the owner of the bindings for the runtime's virtual-dispatch
			/// decision.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal and handle-based, so wrappers are made only for Java enum objects passed
			/// across JNI.
			/// </summary>
			internal StarBluetoothSecurity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;", "")]
			public static unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity? ValueOf (string? p0)
			{
				// Java enum valueOf matches a constant name exactly. An unknown name makes Java
				// throw IllegalArgumentException, and a null name makes it throw
				// NullPointerException; either surfaces here as a managed exception.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;";
				// A null p0 becomes IntPtr.Zero and is passed on to Java as null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// StaticMethods is used because valueOf is static and needs no instance.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary name string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='StarBluetoothManager.StarBluetoothSecurity']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;", "")]
			public static unsafe global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity?[]? Values ()
			{
				// Java's values() returns a new array on each call, in declaration order.
				const string __id = "values.()[Lcom/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed array of wrappers and frees
					// the array's local reference.
					return (global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Elvivan.StarBluetoothManager.StarBluetoothSecurity));
				} finally {
				}
			}

			/// <summary>
			/// Table for this nested Java class, separate from the one StarBluetoothManager uses.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/StarBluetoothManager$StarBluetoothSecurity", typeof (StarBluetoothSecurity));
		}
	}
}
