/*
 * Wraps the Java exception class com/lorbetix/bbdevice/ota/NoInternetConnectionException so
 * managed code can throw and catch it as a Java.Lang.Exception. A static peer-member table ties
 * the JNI class name to this type, and the properties and constructors go through it so each
 * managed instance fronts one Java object.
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
	[Register("com/lorbetix/bbdevice/ota/NoInternetConnectionException", DoNotGenerateAcw = true)]
	public class NoInternetConnectionException : Java.Lang.Exception
	{
		/// <summary>
		/// Every instance shares this table; the class reference and the constructor lookup both
		/// come from it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbetix/bbdevice/ota/NoInternetConnectionException", typeof(NoInternetConnectionException));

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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected NoInternetConnectionException(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe NoInternetConnectionException()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Creation is skipped when a handle is already set, so an existing Java peer is never
			// replaced.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// Binding sits between the start and finish calls, so the managed object owns the new
			// local reference before the Java constructor with the no-argument "()V" signature
			// completes.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}
}
