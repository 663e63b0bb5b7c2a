/*
 * Exposes a Java class and its nested Java enums to .NET by forwarding every call across JNI. The
 * outer class's static factory methods take one or two enum constants, pass their Java handles to
 * a static Java method, and wrap the returned Java object as one of the builder or parser
 * interfaces. The nested enum classes supply those constants: each property reads a Java static
 * field, ValueOf looks a constant up by name, and Values lists them all. Every type resolves its
 * Java class and members through its own static _members table, so each name and signature string
 * must match the Java side exactly. Results are not cached here: each property read or call goes
 * to Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt", DoNotGenerateAcw=true)]
	public class ElviVanExt : global::Java.Lang.Object {
		/// <summary>
		/// Gives code in this assembly the raw JNI handle of the Java class this wrapper is bound
		/// to, taken from the peer type that _members resolved from the class name; ThresholdClass
		/// below returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this makes the inherited Java.Lang.Object lookups go through this class's
		/// _members, so they resolve on the Java class named in the Register attribute; the two
		/// attributes only hide the member from the debugger and from code completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives Java.Lang.Object the Java class handle that stands for this binding level; it is
		/// the same value as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed half of that pair: the type _members was built with, which stays
		/// typeof(ElviVanExt) even when the instance is a managed subclass, unlike GetType().
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether to take over javaReference, and with it the duty to release it, or to
		/// leave it with the caller.
		/// </summary>
		protected ElviVanExt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/constructor[@name='ElviVanExt' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ElviVanExt () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, as when the Java side
			// created the object first and this constructor runs only to bind the managed peer;
			// going on would create a second Java object for the same managed one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}

			// JNI descriptor of the Java constructor to run: an empty parameter list and a void
			// result. It has to match a constructor the Java class declares, or the lookup fails
			// at run time.
			const string __id = "()V";
			try {
				// The runtime type is passed rather than typeof(ElviVanExt), so a managed subclass
				// is created as its own Java type rather than as the plain bound class.
				global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// SetHandle sits between the two creation steps so that this peer is registered
				// with the new handle before the Java constructor runs; a callback from that
				// constructor into .NET can then reach this instance. TransferLocalRef lets the
				// peer take over the local reference it was given.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation on the Java side with the same descriptor; the finally has
				// nothing to release because this constructor passes no arguments and holds no
				// references of its own.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='getDescription' and count(parameter)=0]"
		public static unsafe string Description {
			// Register links this getter to the Java static method getDescription, so the property
			// and the Java method are matched by name and descriptor, not by the C# property name.
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				// Method ids are the Java name, a dot, then the JNI descriptor: here no parameters
				// and a java.lang.String result.
				const string __id = "getDescription.()Ljava/lang/String;";
				try {
					// A null argument pointer is how a call with no arguments is made; the result
					// is a local reference to the returned Java string, or a zero handle if Java
					// returned null.
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetString converts the Java string to a .NET string and, given
					// TransferLocalRef, deletes the local reference, so the finally has nothing to
					// free. Each read of Description calls into Java again.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createBcrConnectParser' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.BcrModel']]"
		[Register ("createBcrConnectParser", "(Lcom/mivadex/starioextension/ElviVanExt$BcrModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IPeripheralConnectParser CreateBcrConnectParser (global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel p0)
		{
			// The descriptor spells the nested enum with '$' as ElviVanExt$BcrModel and names
			// IPeripheralConnectParser as the return type; if either part differs from the Java
			// declaration, the method is not found and the call fails at run time, not at build
			// time.
			const string __id = "createBcrConnectParser.(Lcom/mivadex/starioextension/ElviVanExt$BcrModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;";
			try {
				// stackalloc puts the one-slot argument array on this method's stack, so it needs
				// no freeing and ends with the call; the pointer is why the method is marked
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a zero handle, which Java sees as null; what the Java method
				// then does is decided on the Java side. Any constant, BcrModel.None included, is
				// a real object and goes as its handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A static call resolved through the outer class's _members; the result is a local
				// reference to the object Java returned.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps that reference as a managed IPeripheralConnectParser and takes
				// over the local reference; a zero handle, meaning Java returned null, yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPeripheralConnectParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the Java call has returned; without it the collector
				// could finalize the wrapper as soon as its handle was read into __args and
				// release that handle while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createBezelCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.Emulation']]"
		[Register ("createBezelCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/IBezelCommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IBezelCommandBuilder CreateBezelCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation p0)
		{
			// Same shape as the factory above, with an Emulation argument and an
			// IBezelCommandBuilder result; the Emulation constants come from the nested Emulation
			// class further down.
			const string __id = "createBezelCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/IBezelCommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The handle stored here is what Java receives, so p0 must stay alive until the
				// call has finished, which the finally below ensures.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is typed as the interface, so callers see only IBezelCommandBuilder
				// members, whichever Java class stands behind it.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IBezelCommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Placed in finally so the argument is kept alive on both paths: when the call
				// returns and when a Java exception is raised as a managed one.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.Emulation']]"
		[Register ("createCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/ICommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.ICommandBuilder CreateCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation p0)
		{
			// One of three factories keyed by Emulation: the same constant may be passed here, to
			// the bezel factory and to the presenter factory, each of which returns a different
			// interface.
			const string __id = "createCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/ICommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// If the Java method throws, InvokeObjectMethod raises it as a managed exception
				// before GetObject runs, so no wrapper is made and the exception reaches the
				// caller after the finally.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createDisplayCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.DisplayModel']]"
		[Register ("createDisplayCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;)Lcom/mivadex/starioextension/IDisplayCommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IDisplayCommandBuilder CreateDisplayCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel p0)
		{
			// Takes a DisplayModel and returns a builder; CreateDisplayConnectParser below takes
			// the same enum type but returns a parser, so the two accept the same argument values.
			const string __id = "createDisplayCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;)Lcom/mivadex/starioextension/IDisplayCommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The local reference from the call is handed to the wrapper rather than deleted
				// separately.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IDisplayCommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createDisplayConnectParser' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.DisplayModel']]"
		[Register ("createDisplayConnectParser", "(Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IPeripheralConnectParser CreateDisplayConnectParser (global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel p0)
		{
			// Returns the same IPeripheralConnectParser interface as the BcrModel and
			// MelodySpeakerModel factories, so one variable of that type can hold any of the three
			// parsers; only the argument enum differs.
			const string __id = "createDisplayConnectParser.(Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPeripheralConnectParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createLedCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.LedModel']]"
		[Register ("createLedCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$LedModel;)Lcom/mivadex/starioextension/ILedCommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.ILedCommandBuilder CreateLedCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.LedModel p0)
		{
			// LED variant: a LedModel in, an ILedCommandBuilder out; the descriptor's argument
			// must be the nested class ElviVanExt$LedModel.
			const string __id = "createLedCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$LedModel;)Lcom/mivadex/starioextension/ILedCommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The C# parameter type rules out a constant of another enum class, so the Java
				// method receives a LedModel handle or a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ILedCommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createMelodySpeakerCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.MelodySpeakerModel']]"
		[Register ("createMelodySpeakerCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;)Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IMelodySpeakerCommandBuilder CreateMelodySpeakerCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel p0)
		{
			// Builder factory for the MelodySpeakerModel enum; CreateMelodySpeakerConnectParser
			// below takes the same argument type.
			const string __id = "createMelodySpeakerCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;)Lcom/mivadex/starioextension/IMelodySpeakerCommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IMelodySpeakerCommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createMelodySpeakerConnectParser' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.MelodySpeakerModel']]"
		[Register ("createMelodySpeakerConnectParser", "(Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IPeripheralConnectParser CreateMelodySpeakerConnectParser (global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel p0)
		{
			// Parser counterpart of the method above; its id differs only in method name and
			// return type.
			const string __id = "createMelodySpeakerConnectParser.(Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;)Lcom/mivadex/starioextension/IPeripheralConnectParser;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPeripheralConnectParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createPresenterCommandBuilder' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.Emulation']]"
		[Register ("createPresenterCommandBuilder", "(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/IPresenterCommandBuilder;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IPresenterCommandBuilder CreatePresenterCommandBuilder (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation p0)
		{
			// Third Emulation factory, returning IPresenterCommandBuilder;
			// CreatePresenterPaperCounterParser below also starts from an Emulation.
			const string __id = "createPresenterCommandBuilder.(Lcom/mivadex/starioextension/ElviVanExt$Emulation;)Lcom/mivadex/starioextension/IPresenterCommandBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterCommandBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt']/method[@name='createPresenterPaperCounterParser' and count(parameter)=2 and parameter[1][@type='com.mivadex.starioextension.ElviVanExt.Emulation'] and parameter[2][@type='com.mivadex.starioextension.IPresenterPaperCounterParser.Counter']]"
		[Register ("createPresenterPaperCounterParser", "(Lcom/mivadex/starioextension/ElviVanExt$Emulation;Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;)Lcom/mivadex/starioextension/IPresenterPaperCounterParser;", "")]
		public static unsafe global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser CreatePresenterPaperCounterParser (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation p0, global::Com.Mivadex.Starioextension.PresenterPaperCounterParserCounter p1)
		{
			// The descriptor lists two parameters in order, ElviVanExt$Emulation then
			// IPresenterPaperCounterParser$Counter; the managed p1, a
			// PresenterPaperCounterParserCounter, is what goes where the Java method expects that
			// Counter type.
			const string __id = "createPresenterPaperCounterParser.(Lcom/mivadex/starioextension/ElviVanExt$Emulation;Lcom/mivadex/starioextension/IPresenterPaperCounterParser$Counter;)Lcom/mivadex/starioextension/IPresenterPaperCounterParser;";
			try {
				// Two slots because the Java method takes two arguments; JNI passes them by
				// position, so swapping the two assignments below would hand Java an Emulation
				// where a Counter is expected.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// p1 gets the same null-to-zero-handle rule as p0; each is checked on its own, so
				// one may be null while the other is not.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper for the result takes over the local reference, as in the
				// one-argument factories.
				return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.IPresenterPaperCounterParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until here because the Java call reads both
				// handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// This field binds the class to the Java class com/mivadex/starioextension/ElviVanExt, and
		/// every member lookup in this class goes through it. The name must match the Register
		/// attribute above the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt", typeof (ElviVanExt));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$BcrModel", DoNotGenerateAcw=true)]
		public sealed class BcrModel : global::Java.Lang.Enum {

			/// <summary>
			/// Each nested enum declares its own _members, which hides the outer one. Lookups here
			/// therefore go to the Java class ElviVanExt$BcrModel; the '$' is how JNI names a nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$BcrModel", typeof (BcrModel));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']/field[@name='DS9208']"
			[Register ("DS9208")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel Ds9208 {
				// Each constant is a property, not a stored value: every read looks up the Java
				// static field named before the dot, whose type after the dot is the enum class
				// itself.
				get {
					const string __id = "DS9208.Lcom/mivadex/starioextension/ElviVanExt$BcrModel;";
		// GetObjectValue returns a local reference to the constant; Java enum constants are single
		// objects, so every read refers to the same Java object.
		var __v = _members.StaticFields.GetObjectValue (__id);
		// GetObject takes over that local reference, so reading the property in a loop does not
		// pile up local references.
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel None {
				// None is an ordinary constant of the Java enum, not a null, and passing it to a
				// factory sends a real Java object.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$BcrModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']/field[@name='POP1']"
			[Register ("POP1")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel Pop1 {
				// Several managed names differ in case from their Java fields; only the field name
				// inside __id and the Register value are matched against Java, so renaming the
				// property does not change the lookup.
				get {
					const string __id = "POP1.Lcom/mivadex/starioextension/ElviVanExt$BcrModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of ElviVanExt$BcrModel taken from this enum's own _members; inside this class
			/// it hides the outer class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the inherited lookups at the nested enum's table; returning the outer class's
			/// table would resolve members on the wrong Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same handle as this enum's class_ref, reported as the Java half of its pair.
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
			/// Internal, so outside this assembly no BcrModel can be constructed; instances arise
			/// only by wrapping references to constants Java already holds.
			/// </summary>
			internal BcrModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$BcrModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel ValueOf (string p0)
			{
				// valueOf is the static method every Java enum has; it takes a constant's exact
				// Java name.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$BcrModel;";
				// NewString creates a local Java string reference for p0; it is made before the
				// try, so the finally always has that reference to delete.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					// Java's valueOf throws IllegalArgumentException when no constant has that
					// name, which surfaces here as a managed exception; for example "None" returns
					// the None constant, while "NONE" fails because the match is case-sensitive.
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs whether or not valueOf threw, so a failed lookup does not leak the
					// string reference.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.BcrModel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$BcrModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel[] Values ()
			{
				// values is the other static method every Java enum has; Java returns a new array
				// of all constants in declaration order.
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$BcrModel;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray builds a managed array of the element type given last, wrapping
					// each element, and frees the Java array's local reference because of
					// TransferLocalRef; the cast is needed since GetArray returns a plain Array.
					return (global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.BcrModel));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$CharacterCode", DoNotGenerateAcw=true)]
		public sealed class CharacterCode : global::Java.Lang.Enum {

			/// <summary>
			/// Own _members for the Java class ElviVanExt$CharacterCode, as in the other nested
			/// enums.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$CharacterCode", typeof (CharacterCode));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/field[@name='Japanese']"
			[Register ("Japanese")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode Japanese {
				// Same pattern as the BcrModel constants: a static-field lookup by the name and
				// type in __id, then a wrapper for the returned reference.
				get {
					const string __id = "Japanese.Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode None {
				// CharacterCode.None and the None of the other enums are separate constants of
				// different Java classes; the C# types keep them from being swapped.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/field[@name='SimplifiedChinese']"
			[Register ("SimplifiedChinese")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode SimplifiedChinese {
				// The type after the dot must be ElviVanExt$CharacterCode; with another class
				// named there the field would not be found.
				get {
					const string __id = "SimplifiedChinese.Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/field[@name='Standard']"
			[Register ("Standard")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode Standard {
				get {
					const string __id = "Standard.Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/field[@name='TraditionalChinese']"
			[Register ("TraditionalChinese")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode TraditionalChinese {
				// Like the other constants, this one is read from Java on every access rather than
				// kept in a field.
				get {
					const string __id = "TraditionalChinese.Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Resolves to ElviVanExt$CharacterCode through this enum's own _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes inherited lookups to this enum's table, as in BcrModel.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Internal: only wrapping an existing Java reference creates an instance.
			/// </summary>
			internal CharacterCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
				// The string reference exists before the try, so the finally frees exactly the
				// reference that was made.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// An unknown name throws on the Java side before any wrapper is built; for
					// example "Standard" yields the Standard constant, while " Standard" with a
					// leading space does not match.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted on every path, success or exception.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.CharacterCode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode[] Values ()
			{
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$CharacterCode;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Each element of the returned array wraps one CharacterCode constant.
					return (global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.CharacterCode));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.DisplayModel']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$DisplayModel", DoNotGenerateAcw=true)]
		public sealed class DisplayModel : global::Java.Lang.Enum {

			/// <summary>
			/// Own _members for ElviVanExt$DisplayModel; factory methods that take a DisplayModel
			/// send this class's constants.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$DisplayModel", typeof (DisplayModel));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.DisplayModel']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel None {
				// None here is a DisplayModel constant, which both display factories accept like
				// any other.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.DisplayModel']/field[@name='SCD222']"
			[Register ("SCD222")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel Scd222 {
				// Its managed name differs in case from the Java field in __id; the lookup uses
				// only the __id string.
				get {
					const string __id = "SCD222.Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This enum's own class handle, distinct from the outer class's class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Keeps inherited lookups on ElviVanExt$DisplayModel.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// A DisplayModel can only come from a constant Java already has.
			/// </summary>
			internal DisplayModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.DisplayModel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;";
				// Local reference for the name string, freed in finally.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// Returns the wrapped constant, or the call throws if the name matches none.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.DisplayModel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel[] Values ()
			{
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$DisplayModel;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The cast holds because the element type passed to GetArray is DisplayModel,
					// so the result is a DisplayModel[].
					return (global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.DisplayModel));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$Emulation", DoNotGenerateAcw=true)]
		public sealed class Emulation : global::Java.Lang.Enum {

			/// <summary>
			/// Own _members for ElviVanExt$Emulation, the type shared by the printer, bezel and
			/// presenter factories.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$Emulation", typeof (Emulation));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='EscPos']"
			[Register ("EscPos")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation EscPos {
				// These constants are what the printer, bezel, presenter and paper counter
				// factories take as their Emulation argument.
				get {
					const string __id = "EscPos.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='EscPosMobile']"
			[Register ("EscPosMobile")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation EscPosMobile {
				get {
					const string __id = "EscPosMobile.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation None {
				// Handing Emulation.None to a factory passes a Java object, not null, and the Java
				// side decides what it means.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='StarDotImpact']"
			[Register ("StarDotImpact")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation StarDotImpact {
				get {
					const string __id = "StarDotImpact.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='StarGraphic']"
			[Register ("StarGraphic")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation StarGraphic {
				get {
					const string __id = "StarGraphic.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='StarLine']"
			[Register ("StarLine")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation StarLine {
				get {
					const string __id = "StarLine.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='StarPRNT']"
			[Register ("StarPRNT")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation StarPRNT {
				get {
					const string __id = "StarPRNT.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/field[@name='StarPRNTL']"
			[Register ("StarPRNTL")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.Emulation StarPRNTL {
				// Each property reads one field on its own; nothing here relates one constant to
				// another, so the full set comes from Values below.
				get {
					const string __id = "StarPRNTL.Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of ElviVanExt$Emulation from this enum's own table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes inherited lookups to this enum's table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Internal, so callers obtain Emulation values only from the properties, ValueOf or
			/// Values.
			/// </summary>
			internal Emulation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$Emulation;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.Emulation ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
				// Local reference for the name string; freed in finally whatever the outcome.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// For example ValueOf("EscPos") returns the same Java constant that the EscPos
					// property reads, since both name the same Java field.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.Emulation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string even when valueOf threw.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.Emulation']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$Emulation;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.Emulation[] Values ()
			{
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$Emulation;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// All Emulation constants Java declares, wrapped and in declaration order.
					return (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.Emulation));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$LedModel", DoNotGenerateAcw=true)]
		public sealed class LedModel : global::Java.Lang.Enum {

			/// <summary>
			/// Own _members for ElviVanExt$LedModel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$LedModel", typeof (LedModel));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.LedModel None {
				// Read from Java on each access, like every constant property.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$LedModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.LedModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']/field[@name='SK']"
			[Register ("SK")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.LedModel Sk {
				get {
					const string __id = "SK.Lcom/mivadex/starioextension/ElviVanExt$LedModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.LedModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']/field[@name='Star']"
			[Register ("Star")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.LedModel Star {
				get {
					const string __id = "Star.Lcom/mivadex/starioextension/ElviVanExt$LedModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.LedModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of ElviVanExt$LedModel from this enum's own table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Internal, as in the other enums.
			/// </summary>
			internal LedModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$LedModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.LedModel ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$LedModel;";
				// Local string reference created before the try so the finally can always free it.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The wrapped constant, or an exception if no LedModel has that name.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.LedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed on both the success and the exception path.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.LedModel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$LedModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.LedModel[] Values ()
			{
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$LedModel;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The returned array's local reference is freed by GetArray because of
					// TransferLocalRef.
					return (global::Com.Mivadex.Starioextension.ElviVanExt.LedModel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.LedModel));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']"
		[global::Android.Runtime.Register ("com/mivadex/starioextension/ElviVanExt$MelodySpeakerModel", DoNotGenerateAcw=true)]
		public sealed class MelodySpeakerModel : global::Java.Lang.Enum {

			/// <summary>
			/// Own _members for ElviVanExt$MelodySpeakerModel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ElviVanExt$MelodySpeakerModel", typeof (MelodySpeakerModel));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']/field[@name='FVP10']"
			[Register ("FVP10")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel Fvp10 {
				// Same per-read static field lookup as the other enums, here on
				// ElviVanExt$MelodySpeakerModel.
				get {
					const string __id = "FVP10.Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']/field[@name='MCS10']"
			[Register ("MCS10")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel Mcs10 {
				get {
					const string __id = "MCS10.Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']/field[@name='None']"
			[Register ("None")]
			public static global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel None {
				// A real constant, not null, and accepted by both melody speaker factories.
				get {
					const string __id = "None.Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This enum's own class handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Internal: instances arise only from constants Java already holds.
			/// </summary>
			internal MelodySpeakerModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;";
				// Local reference for the name, paired with the delete in finally.
				var p0_ = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// Case-sensitive lookup: "None" matches the None constant, "none" throws.
					return global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs on every path so the string reference never outlives the call.
					JNIEnv.DeleteLocalRef (p0_);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/class[@name='ElviVanExt.MelodySpeakerModel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;", "")]
			public static unsafe global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel[] Values ()
			{
				const string __id = "values.()[Lcom/mivadex/starioextension/ElviVanExt$MelodySpeakerModel;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The MelodySpeakerModel constants as a managed array, in Java's declaration
					// order.
					return (global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivadex.Starioextension.ElviVanExt.MelodySpeakerModel));
				} finally {
				}
			}

		}
	}
}
