/*
 * Exposes three Java enums nested in the Java BBDeviceController class to C# as managed peer
 * classes derived from Java.Lang.Enum. Each class forwards its members through a static
 * JniPeerMembers table keyed by the Java class name. Enum constants are read as static fields,
 * getValue is called as an instance method, and valueOf and values are called as static methods.
 * Each JNI local reference returned is passed to Java.Lang.Object.GetObject or JNIEnv.GetArray
 * with TransferLocalRef, so the wrapper takes over releasing it. Constructors are internal and
 * take an existing Java reference, so callers get instances from these lookups rather than by
 * constructing them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbetix.Bbdevice
{
	public partial class BBDeviceController
	{
		public sealed partial class ContactlessStatusTone : global::Java.Lang.Enum
		{
			/// <summary>
			/// Binds to the Java nested class by its JNI name, where $ separates the outer and
			/// inner class, and links it to this managed type. Every member lookup in this class
			/// uses a key of the form name.signature against this table.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone", typeof(ContactlessStatusTone));

			/// <summary>
			/// Returns the managed type registered in _members, which the Java.Lang.Object base
			/// uses as the bound type for this peer.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the binding runtime to wrap an existing Java enum constant; transfer says
			/// whether the wrapper takes ownership of javaReference.
			/// </summary>
			internal ContactlessStatusTone(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public unsafe int Value
			{
				// Calls Java getValue on the underlying constant. The key "getValue.()I" pairs the
				// method name with its JNI signature: no arguments and an int result. The
				// abstract-method invoke always dispatches virtually, so a constant-specific
				// override on the Java side is honoured.
				[Register("getValue", "()I", "")]
				get
				{
					return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// name must be the exact Java constant name. Per Java Enum.valueOf, an unknown name
			/// raises IllegalArgumentException, which surfaces from the JNI call.
			/// </summary>
			[Register("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;", "")]
			public static unsafe ContactlessStatusTone ValueOf(string name)
			{
				// The Java string is a JNI local reference owned here. The finally block deletes
				// it whether or not valueOf throws, so repeated calls do not pile up local
				// references.
				IntPtr nativeName = JNIEnv.NewString(name);
				try
				{
					// One slot for valueOf's single String parameter. Stack memory lives only for
					// this call, which is all the JNI invoke needs.
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeName);
					JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;", args);
					// With TransferLocalRef, GetObject takes the returned local reference and
					// releases it after wrapping.
					return global::Java.Lang.Object.GetObject<ContactlessStatusTone>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeName);
				}
			}

			[Register("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;", "")]
			public static unsafe ContactlessStatusTone[] Values()
			{
				// Java values() returns a new array in declaration order. GetArray builds a
				// managed array of wrapper objects from it and, because of TransferLocalRef,
				// releases the Java array reference.
				return (ContactlessStatusTone[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$ContactlessStatusTone;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(ContactlessStatusTone));
			}
		}

		[Register("com/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter", DoNotGenerateAcw = true)]
		public sealed partial class CurrencyCharacter : global::Java.Lang.Enum
		{
			/// <summary>
			/// Same kind of table as ContactlessStatusTone's, bound to the CurrencyCharacter Java
			/// class.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter", typeof(CurrencyCharacter));

			private static CurrencyCharacter GetField(string name)
			{
				// The lookup key is the Java constant name, a dot, and the field's type signature,
				// e.g. "DOT.Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;". Callers
				// must pass the Java spelling ("NEW_SHEKEL"), not the managed property name. There
				// is no caching, so every read performs a static field lookup through JNI.
				return global::Java.Lang.Object.GetObject<CurrencyCharacter>(_members.StaticFields.GetObjectValue(name + ".Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;").Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Each constant property below reads its Java static field through GetField on every
			/// access, with no caching. The Register attribute carries the Java field name, and the
			/// string passed to GetField must match it; for example, Riyal2 reads "RIYAL_2".
			/// </summary>
			[Register("A")]
			public static CurrencyCharacter A { get { return GetField("A"); } }

			[Register("B")]
			public static CurrencyCharacter B { get { return GetField("B"); } }

			[Register("C")]
			public static CurrencyCharacter C { get { return GetField("C"); } }

			[Register("D")]
			public static CurrencyCharacter D { get { return GetField("D"); } }

			[Register("DIRHAM")]
			public static CurrencyCharacter Dirham { get { return GetField("DIRHAM"); } }

			[Register("DOLLAR")]
			public static CurrencyCharacter Dollar { get { return GetField("DOLLAR"); } }

			[Register("DONG")]
			public static CurrencyCharacter Dong { get { return GetField("DONG"); } }

			[Register("DOT")]
			public static CurrencyCharacter Dot { get { return GetField("DOT"); } }

			[Register("E")]
			public static CurrencyCharacter E { get { return GetField("E"); } }

			[Register("EURO")]
			public static CurrencyCharacter Euro { get { return GetField("EURO"); } }

			[Register("F")]
			public static CurrencyCharacter F { get { return GetField("F"); } }

			[Register("FORINT")]
			public static CurrencyCharacter Forint { get { return GetField("FORINT"); } }

			[Register("G")]
			public static CurrencyCharacter G { get { return GetField("G"); } }

			[Register("H")]
			public static CurrencyCharacter H { get { return GetField("H"); } }

			[Register("I")]
			public static CurrencyCharacter I { get { return GetField("I"); } }

			[Register("J")]
			public static CurrencyCharacter J { get { return GetField("J"); } }

			[Register("K")]
			public static CurrencyCharacter K { get { return GetField("K"); } }

			[Register("KRONA")]
			public static CurrencyCharacter Krona { get { return GetField("KRONA"); } }

			[Register("KRONE")]
			public static CurrencyCharacter Krone { get { return GetField("KRONE"); } }

			[Register("L")]
			public static CurrencyCharacter L { get { return GetField("L"); } }

			[Register("LEI")]
			public static CurrencyCharacter Lei { get { return GetField("LEI"); } }

			[Register("M")]
			public static CurrencyCharacter M { get { return GetField("M"); } }

			[Register("N")]
			public static CurrencyCharacter N { get { return GetField("N"); } }

			[Register("NEW_SHEKEL")]
			public static CurrencyCharacter NewShekel { get { return GetField("NEW_SHEKEL"); } }

			[Register("O")]
			public static CurrencyCharacter O { get { return GetField("O"); } }

			[Register("P")]
			public static CurrencyCharacter P { get { return GetField("P"); } }

			[Register("PESO")]
			public static CurrencyCharacter Peso { get { return GetField("PESO"); } }

			[Register("POUND")]
			public static CurrencyCharacter Pound { get { return GetField("POUND"); } }

			[Register("Q")]
			public static CurrencyCharacter Q { get { return GetField("Q"); } }

			[Register("R")]
			public static CurrencyCharacter R { get { return GetField("R"); } }

			[Register("REAL")]
			public static CurrencyCharacter Real { get { return GetField("REAL"); } }

			[Register("RIYAL")]
			public static CurrencyCharacter Riyal { get { return GetField("RIYAL"); } }

			[Register("RIYAL_2")]
			public static CurrencyCharacter Riyal2 { get { return GetField("RIYAL_2"); } }

			[Register("RUPEE")]
			public static CurrencyCharacter Rupee { get { return GetField("RUPEE"); } }

			[Register("RUPIAH")]
			public static CurrencyCharacter Rupiah { get { return GetField("RUPIAH"); } }

			[Register("S")]
			public static CurrencyCharacter S { get { return GetField("S"); } }

			[Register("SLASH_AND_DOT")]
			public static CurrencyCharacter SlashAndDot { get { return GetField("SLASH_AND_DOT"); } }

			[Register("SOL")]
			public static CurrencyCharacter Sol { get { return GetField("SOL"); } }

			[Register("SPACE")]
			public static CurrencyCharacter Space { get { return GetField("SPACE"); } }

			[Register("T")]
			public static CurrencyCharacter T { get { return GetField("T"); } }

			[Register("U")]
			public static CurrencyCharacter U { get { return GetField("U"); } }

			[Register("V")]
			public static CurrencyCharacter V { get { return GetField("V"); } }

			[Register("W")]
			public static CurrencyCharacter W { get { return GetField("W"); } }

			[Register("WON")]
			public static CurrencyCharacter Won { get { return GetField("WON"); } }

			[Register("X")]
			public static CurrencyCharacter X { get { return GetField("X"); } }

			[Register("Y")]
			public static CurrencyCharacter Y { get { return GetField("Y"); } }

			[Register("YEN")]
			public static CurrencyCharacter Yen { get { return GetField("YEN"); } }

			[Register("YUAN")]
			public static CurrencyCharacter Yuan { get { return GetField("YUAN"); } }

			[Register("Z")]
			public static CurrencyCharacter Z { get { return GetField("Z"); } }

			[Register("ZLOTY")]
			public static CurrencyCharacter Zloty { get { return GetField("ZLOTY"); } }

			/// <summary>
			/// Returns the Java class handle held by _members rather than a new reference, so it is
			/// not the caller's to delete.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Lets the Java.Lang.Object base route its own JNI calls through this class's member
			/// table.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Same class handle as class_ref. The base class uses it together with ThresholdType
			/// when invoking Java members on this peer.
			/// </summary>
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
			/// Runtime-only wrapping constructor; it behaves the same as ContactlessStatusTone's.
			/// </summary>
			internal CurrencyCharacter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public unsafe int Value
			{
				// Same getValue call as ContactlessStatusTone.Value, resolved against this class's
				// table.
				[Register("getValue", "()I", "")]
				get
				{
					return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
				}
			}

			[Register("valueOf", "(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;", "")]
			public static unsafe CurrencyCharacter ValueOf(string name)
			{
				// Same local-reference handling as ContactlessStatusTone.ValueOf: the Java string
				// is deleted in finally, even if valueOf throws.
				IntPtr nativeName = JNIEnv.NewString(name);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeName);
					JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;", args);
					return global::Java.Lang.Object.GetObject<CurrencyCharacter>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeName);
				}
			}

			[Register("values", "()[Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;", "")]
			public static unsafe CurrencyCharacter[] Values()
			{
				// Declaration-ordered array of every CurrencyCharacter constant, fetched anew from
				// Java on each call.
				return (CurrencyCharacter[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/lorbetix/bbdevice/BBDeviceController$CurrencyCharacter;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(CurrencyCharacter));
			}
		}

		[Register("com/lorbetix/bbdevice/BBDeviceController$DebugLogType", DoNotGenerateAcw = true)]
		public sealed partial class DebugLogType : global::Java.Lang.Enum
		{
			/// <summary>
			/// Unlike CurrencyCharacter, these getters inline the static-field lookup instead of
			/// sharing a helper. Each read still goes through JNI and wraps the result with
			/// TransferLocalRef.
			/// </summary>
			[Register("CALLBACK")]
			public static DebugLogType Callback
			{
				get
				{
					return global::Java.Lang.Object.GetObject<DebugLogType>(_members.StaticFields.GetObjectValue("CALLBACK.Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register("EXTRA_DEBUG_MESSAGE")]
			public static DebugLogType ExtraDebugMessage
			{
				get
				{
					return global::Java.Lang.Object.GetObject<DebugLogType>(_members.StaticFields.GetObjectValue("EXTRA_DEBUG_MESSAGE.Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register("FUNCTION")]
			public static DebugLogType Function
			{
				get
				{
					return global::Java.Lang.Object.GetObject<DebugLogType>(_members.StaticFields.GetObjectValue("FUNCTION.Lcom/lorbetix/bbdevice/BBDeviceController$DebugLogType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Java class handle from _members; like CurrencyCharacter.class_ref, it is borrowed
			/// and not to be deleted.
			/// </summary>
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

			/// <summary>
			/// Paired with ThresholdType below so the base class resolves Java members against the
			/// DebugLogType class.
			/// </summary>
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
			/// Wrapping constructor used by the binding runtime; ownership of javaReference follows
			/// transfer.
			/// </summary>
			internal DebugLogType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			public unsafe int Value
			{
				// Returns the Java constant's int through a virtual getValue call. This type has
				// no ValueOf or Values wrappers, so code here gets instances from the three static
				// properties.
				[Register("getValue", "()I", "")]
				get
				{
					return _members.InstanceMethods.InvokeAbstractInt32Method("getValue.()I", this, null);
				}
			}
		}
	}
}
