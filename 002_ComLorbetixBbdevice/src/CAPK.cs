/*
 * Exposes the string fields of a Java object as C# properties by reading and writing them over JNI
 * on a peer object. A static member table, keyed by the Java class name, resolves each field by
 * its name and JNI signature. Each getter fetches the Java string and converts it. Each setter
 * builds a temporary Java string, stores it in the field and then frees the local reference.
 * Overridden members report the Java class handle and the managed type to the runtime. Two
 * constructors either wrap an existing Java reference or create a new Java instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice
{
	[Register("com/lorbetix/bbdevice/CAPK", DoNotGenerateAcw = true)]
	public class CAPK : Java.Lang.Object
	{
		/// <summary>
		/// One table is shared by all instances, and every property and type-handle override goes
		/// through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbetix/bbdevice/CAPK", typeof(CAPK));

		[Register("checksum")]
		public string Checksum
		{
			get
			{
				// TransferLocalRef gives the local reference returned by the field read to
				// GetString, which releases it after copying, so repeated reads do not pile up
				// references.
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("checksum.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// NewString returns a local reference, so the finally block deletes it even if
				// SetValue throws. The Java field keeps its own reference to the string, so
				// deleting the local one leaves the stored value in place.
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("checksum.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("exponent")]
		public string Exponent
		{
			get
			{
				// The field name and the signature string must match the Java declaration for the
				// lookup to resolve. The same holds for every property here.
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("exponent.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("exponent.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("index")]
		public string Index
		{
			get
			{
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("index.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("index.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("location")]
		public string Location
		{
			get
			{
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("location.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("location.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("modulus")]
		public string Modulus
		{
			get
			{
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("modulus.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("modulus.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("rid")]
		public string Rid
		{
			get
			{
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("rid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("rid.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register("size")]
		public string Size
		{
			get
			{
				return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("size.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				IntPtr intPtr = JNIEnv.NewString(value);
				try
				{
					_members.InstanceFields.SetValue("size.Ljava/lang/String;", this, new JniObjectReference(intPtr));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, the same value that ThresholdClass returns, for
		/// internal callers.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				// The base class uses this table to find the Java class that this type binds.
				return _members;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer states whether the wrapper takes ownership
		/// of javaReference.
		/// </summary>
		protected CAPK(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe CAPK()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so creation normally runs, and it is skipped if
			// a handle has already been set.
			if (!(Handle != IntPtr.Zero))
			{
				// Passing GetType() lets a C# subclass get its own Java peer type.
				JniObjectReference val = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				// The handle is set before FinishCreateInstance runs the Java no-argument
				// constructor, so this wrapper is already tied to the new Java object during that
				// call.
				SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}
		}
	}
}
