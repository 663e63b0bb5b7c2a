/*
 * Wraps the Java exception class com/lorbetix/bbdevice/ota/OTAServerURLNotSetException so managed
 * code can throw and catch it as a Java.Lang.Exception. A static peer-member table maps the JNI
 * name to this type, and the properties and constructors go through it so each managed instance
 * stands for one Java object.
 */
using Android.Runtime;
using Com.Lorbetix.Bbdevice.Ota;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Com.Lorbetix.Bbdevice.Ota
{
	[Register("com/lorbetix/bbdevice/ota/OTAServerURLNotSetException", DoNotGenerateAcw = true)]
	public class OTAServerURLNotSetException : Java.Lang.Exception
	{
		/// <summary>
		/// Held statically, so the Java class is looked up once and shared by every instance.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbetix/bbdevice/ota/OTAServerURLNotSetException", typeof(OTAServerURLNotSetException));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer decides who later releases that reference.
		/// </summary>
		protected OTAServerURLNotSetException(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe OTAServerURLNotSetException()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// An already bound handle means no new Java object is made here.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// and this must happen before FinishCreateInstance runs the "()V" constructor on the
			// bound object.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}
}
