/*
 * Supplies the concrete managed type for Java ElviVanPort objects that have no managed subclass of
 * their own. It implements each abstract member of ElviVanPort by calling the Java method of the
 * same name on the wrapped handle. A separate _members table for the same Java class resolves each
 * method by a constant "name.signature" string, and InvokeAbstract* calls make a virtual Java
 * call. The results are turned back into managed dictionaries, status objects or ints. Byte-array
 * methods copy the Java array back into the caller's array, so changes made in Java are visible to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Elvivan
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']"
	[global::Android.Runtime.Register ("com/mivadex/elvivan/ElviVanPort", DoNotGenerateAcw=true)]
	internal class ElviVanPortInvoker : ElviVanPort {
		/// <summary>
		/// The only constructor wraps a handle obtained from Java, so this type never creates a
		/// Java object itself.
		/// </summary>
		public ElviVanPortInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type, so ManagedPeerType and ThresholdType report
		/// ElviVanPortInvoker rather than the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/mivadex/elvivan/ElviVanPort", typeof (ElviVanPortInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the invoker type, which the base class compares against the instance's type when
		/// choosing dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getDipSwitchInformation' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Boolean> DipSwitchInformation {
			// Calls the Java getter and wraps the returned Java Map as an IDictionary.
			// TransferLocalRef gives the local reference to that wrapper.
			[Register ("getDipSwitchInformation", "()Ljava/util/Map;", "GetGetDipSwitchInformationHandler")]
			get {
				const string __id = "getDipSwitchInformation.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Boolean>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='getFirmwareInformation' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IDictionary<string, string> FirmwareInformation {
			// Same path as DipSwitchInformation, with string values.
			[Register ("getFirmwareInformation", "()Ljava/util/Map;", "GetGetFirmwareInformationHandler")]
			get {
				const string __id = "getFirmwareInformation.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler")]
		protected override unsafe void A ()
		{
			// Calls the Java method "a" with no arguments and discards no result, since it returns
			// void.
			const string __id = "a.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='beginCheckedBlock' and count(parameter)=0]"
		[Register ("beginCheckedBlock", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetBeginCheckedBlockHandler")]
		public override unsafe global::Com.Mivadex.Elvivan.StarPrinterStatus BeginCheckedBlock ()
		{
			// The returned Java status object is wrapped as a managed peer, which takes over the
			// local reference.
			const string __id = "beginCheckedBlock.()Lcom/mivadex/elvivan/StarPrinterStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarPrinterStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='endCheckedBlock' and count(parameter)=0]"
		[Register ("endCheckedBlock", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetEndCheckedBlockHandler")]
		public override unsafe global::Com.Mivadex.Elvivan.StarPrinterStatus EndCheckedBlock ()
		{
			// Same path as BeginCheckedBlock, against endCheckedBlock.
			const string __id = "endCheckedBlock.()Lcom/mivadex/elvivan/StarPrinterStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarPrinterStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='readPort' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readPort", "([BII)I", "GetReadPort_arrayBIIHandler")]
		public override unsafe int ReadPort (byte[] p0, int p1, int p2)
		{
			const string __id = "readPort.([BII)I";
			// Copies p0 into a new Java array, then copies it back in the finally block, so bytes
			// Java read into it reach the caller's array. When p0 is null, nothing is copied or
			// freed.
			var p0_ = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0_);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				// The int from Java is returned unchanged.
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (p0_, p0);
					JNIEnv.DeleteLocalRef (p0_);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='retreiveStatus' and count(parameter)=0]"
		[Register ("retreiveStatus", "()Lcom/mivadex/elvivan/StarPrinterStatus;", "GetRetreiveStatusHandler")]
		public override unsafe global::Com.Mivadex.Elvivan.StarPrinterStatus RetreiveStatus ()
		{
			// Same path as BeginCheckedBlock, against retreiveStatus.
			const string __id = "retreiveStatus.()Lcom/mivadex/elvivan/StarPrinterStatus;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Elvivan.StarPrinterStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='setEndCheckedBlockTimeoutMillis' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setEndCheckedBlockTimeoutMillis", "(I)V", "GetSetEndCheckedBlockTimeoutMillis_IHandler")]
		public override unsafe void SetEndCheckedBlockTimeoutMillis (int p0)
		{
			const string __id = "setEndCheckedBlockTimeoutMillis.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The timeout value is passed to Java without a range check.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='setHoldPrintTimeoutMillis' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHoldPrintTimeoutMillis", "(I)V", "GetSetHoldPrintTimeoutMillis_IHandler")]
		public override unsafe void SetHoldPrintTimeoutMillis (int p0)
		{
			const string __id = "setHoldPrintTimeoutMillis.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The timeout value is passed to Java without a range check.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.elvivan']/class[@name='ElviVanPort']/method[@name='writePort' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("writePort", "([BII)V", "GetWritePort_arrayBIIHandler")]
		public override unsafe void WritePort (byte[] p0, int p1, int p2)
		{
			const string __id = "writePort.([BII)V";
			// Marshals the array exactly as ReadPort does, including the copy-back, but the Java
			// method returns nothing.
			var p0_ = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0_);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (p0_, p0);
					JNIEnv.DeleteLocalRef (p0_);
				}
				GC.KeepAlive (p0);
			}
		}

	}
}
