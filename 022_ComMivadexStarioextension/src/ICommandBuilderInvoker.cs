/*
 * Lets managed code and Java code call the command-appending methods of the Java type
 * com.mivadex.starioextension.ICommandBuilder in both directions. Each public method calls the
 * Java method through JNI on the wrapped object's handle. Each static n_ method is an entry point
 * that Java calls: it turns the incoming JNI handles into managed objects and forwards them to the
 * managed ICommandBuilder. Each Get...Handler method builds the delegate for one entry point and
 * caches it. All of them share the class reference class_ref and static caches of method IDs and
 * delegates, and byte arrays are copied in both directions around every call.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.Graphics;

namespace Com.Mivadex.Starioextension
{
    internal partial class ICommandBuilderInvoker {
        /// <summary>
        /// Java calls this entry point with the JNI environment, the receiver handle and one JNI
        /// reference per object argument. DoNotTransfer leaves each incoming reference owned by the
        /// caller, so this method deletes none of them.
        /// </summary>
        static void n_AppendQrCode_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed byte[]. When p0 comes back
            // null, the copy-back after the call is skipped.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The model and level arguments arrive as Java object references, and GetObject maps
            // each one to its managed wrapper.
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel p1 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel p2 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel> (native_p2, JniHandleOwnership.DoNotTransfer);
            // The implementation works on the managed copy. Anything it writes stays there until
            // the next step copies it back.
            __this.AppendQrCode (p0, p1, p2, p3);
            // Writes the managed array back into the Java array so the Java caller sees edits. For
            // example, if the implementation sets p0[0] to 5, element 0 of the Java array becomes
            // 5.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Calls the Java appendQrCode on the object this wrapper stands for. p3 travels as a plain
        /// Java int.
        /// </summary>
        public unsafe void AppendQrCode (byte[] p0, CommandBuilderQrCodeModel p1, CommandBuilderQrCodeLevel p2, int p3)
        {
            if (id_appendQrCode_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_I == IntPtr.Zero)
                id_appendQrCode_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_I = JNIEnv.GetMethodID (class_ref, "appendQrCode", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;I)V");
            // Copies p0 into a new Java byte array held through a local reference. The finally
            // block releases that reference.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // The argument buffer lives on the stack only for this call. Its four slots must line
            // up in order with the four parameters in the descriptor.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            // A null managed argument is sent as IntPtr.Zero, which Java receives as null.
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
            __args [3] = new JValue (p3);
            try {
                // Runs the Java method synchronously. If it throws, the finally block still copies
                // back and releases the array.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendQrCode_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_I, __args);
            } finally {
                // Java may have written into the array, so its contents are copied into p0 before
                // the local reference is deleted. Deleting it keeps repeated appends from filling
                // the JNI local reference table.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Creates the delegate around the n_ entry point on the first request and stores it in a
        /// static field, so every later request returns the same instance. The cast picks a
        /// delegate type whose parameter list matches the entry point: environment and receiver
        /// pointers, three references, then two ints.
        /// </summary>
        private static Delegate GetAppendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_IIHandler ()
        {
            if (cb_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II == null)
                cb_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_AppendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II);
            return cb_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II;
        }

        /// <summary>
        /// Follows the same steps as the plain QR code entry point. The extra int p4 is passed
        /// straight through after p3.
        /// </summary>
        static void n_AppendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The byte array is copied into managed memory so the implementation can read and
            // change it like any byte[].
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel p1 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel p2 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel> (native_p2, JniHandleOwnership.DoNotTransfer);
            // Receives p3 and p4 unchanged, in the same order Java supplied them.
            __this.AppendQrCodeWithAbsolutePosition (p0, p1, p2, p3, p4);
            // Without this copy-back, changes made by the managed implementation would never reach
            // the Java array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Forwards to Java appendQrCodeWithAbsolutePosition. p3 and p4 are sent in that order,
        /// matching the trailing II in the descriptor.
        /// </summary>
        public unsafe void AppendQrCodeWithAbsolutePosition (byte[] p0, CommandBuilderQrCodeModel p1, CommandBuilderQrCodeLevel p2, int p3, int p4)
        {
            // This overload has its own cached ID, separate from appendQrCode, because the two
            // descriptors differ.
            if (id_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II == IntPtr.Zero)
                id_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II = JNIEnv.GetMethodID (class_ref, "appendQrCodeWithAbsolutePosition", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;II)V");
            // The local reference created here has to be released in the finally block below.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // Five slots: the array, the two object handles and the two ints.
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            try {
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_II, __args);
            } finally {
                // p0 null skips both the copy-back and the delete.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Caches the delegate for the aligned QR code entry point. Its delegate type lists three
        /// references, an int, then a fourth reference, in the same order as the Java parameters.
        /// </summary>
        private static Delegate GetAppendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler ()
        {
            if (cb_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_ == null)
                cb_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIL_V) n_AppendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_);
            return cb_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_;
        }

        /// <summary>
        /// p4 is a reference that comes after int p3, so it is received as a pointer and mapped
        /// separately from p1 and p2.
        /// </summary>
        static void n_AppendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel p1 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeModel> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel p2 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel> (native_p2, JniHandleOwnership.DoNotTransfer);
            // GetObject resolves the alignment handle to its managed wrapper, like the model and
            // level arguments.
            global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition p4 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition> (native_p4, JniHandleOwnership.DoNotTransfer);
            __this.AppendQrCodeWithAlignment (p0, p1, p2, p3, p4);
            // Copies any managed edits to the byte array back into the Java array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Calls Java appendQrCodeWithAlignment. The alignment object is the last argument, after
        /// the int.
        /// </summary>
        public unsafe void AppendQrCodeWithAlignment (byte[] p0, CommandBuilderQrCodeModel p1, CommandBuilderQrCodeLevel p2, int p3, CommandBuilderAlignmentPosition p4)
        {
            if (id_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_ == IntPtr.Zero)
                id_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_ = JNIEnv.GetMethodID (class_ref, "appendQrCodeWithAlignment", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;ILcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
            __args [3] = new JValue (p3);
            // A null alignment is sent as a Java null, the same as the other object arguments.
            __args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
            try {
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_, __args);
            } finally {
                // The array is copied back and released even when the Java call throws.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Caches the delegate for the single-byte appendRaw entry point. The cast's delegate type
        /// takes one byte after the environment and receiver pointers.
        /// </summary>
        private static Delegate GetAppendRaw_BHandler ()
        {
            if (cb_appendRaw_B == null)
                cb_appendRaw_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_AppendRaw_B);
            return cb_appendRaw_B;
        }

        /// <summary>
        /// A Java byte arrives as sbyte because Java bytes are signed. A raw value of 0xFF shows up
        /// here as -1.
        /// </summary>
        static void n_AppendRaw_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The byte is passed by value, so unlike the array overloads there is nothing to copy
            // back.
            __this.AppendRaw (p0);
        }
        /// <summary>
        /// Sends one signed byte. A caller holding an unsigned value such as 200 has to cast it,
        /// which gives -56 with the same bit pattern.
        /// </summary>
        public unsafe void AppendRaw (sbyte p0)
        {
            // (B)V and ([B)V share the name appendRaw. The descriptor is what selects the
            // single-byte overload, and each overload caches its own ID.
            if (id_appendRaw_B == IntPtr.Zero)
                id_appendRaw_B = JNIEnv.GetMethodID (class_ref, "appendRaw", "(B)V");
            JValue* __args = stackalloc JValue [1];
            // The sbyte is placed directly in the slot; no JNI object is created.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendRaw_B, __args);
        }


        /// <summary>
        /// Caches the delegate for the byte-array appendRaw. This delegate type is also used by the
        /// one-reference AppendSound and AppendUnderLine handlers, because the delegate depends
        /// only on the parameter shape.
        /// </summary>
        private static Delegate GetAppendRaw_arrayBHandler ()
        {
            if (cb_appendRaw_arrayB == null)
                cb_appendRaw_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendRaw_arrayB);
            return cb_appendRaw_arrayB;
        }

        /// <summary>
        /// Only one reference argument arrives, and it is a byte array that the implementation may
        /// change.
        /// </summary>
        static void n_AppendRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java array leaves p0 null, and the copy-back is skipped.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.AppendRaw (p0);
            // Pushes any edits from the managed implementation back to the Java caller's array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Sends the whole byte array to Java appendRaw as one call.
        /// </summary>
        public unsafe void AppendRaw (byte[] p0)
        {
            if (id_appendRaw_arrayB == IntPtr.Zero)
                id_appendRaw_arrayB = JNIEnv.GetMethodID (class_ref, "appendRaw", "([B)V");
            // The bytes are copied into a fresh Java array, so Java works on a copy, not on p0
            // itself.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            try {
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendRaw_arrayB, __args);
            } finally {
                // Copies back whatever Java wrote, then frees the local reference. A null p0 skips
                // both.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Caches the delegate for the one-argument appendSound entry point, which takes a single
        /// channel reference.
        /// </summary>
        private static Delegate GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_Handler ()
        {
            if (cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_ == null)
                cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_);
            return cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_;
        }

        /// <summary>
        /// No byte array is involved, so there is no copy-back step.
        /// </summary>
        static void n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The channel handle is mapped to its managed wrapper with the caller keeping
            // ownership of the reference.
            global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AppendSound (p0);
        }
        /// <summary>
        /// Passes the channel object's existing handle. No local reference is created here, so
        /// there is nothing to delete afterwards.
        /// </summary>
        public unsafe void AppendSound (CommandBuilderSoundChannel p0)
        {
            // The three appendSound overloads differ only in their descriptors, and each caches
            // its own method ID.
            if (id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_ == IntPtr.Zero)
                id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_ = JNIEnv.GetMethodID (class_ref, "appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;)V");
            JValue* __args = stackalloc JValue [1];
            // A null channel reaches Java as null.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_, __args);
        }


        /// <summary>
        /// Caches the delegate for appendSound with a channel and one int. The delegate type has
        /// the same shape as the one for AppendUnitFeed(byte[], int).
        /// </summary>
        private static Delegate GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_IHandler ()
        {
            if (cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I == null)
                cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I);
            return cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I;
        }

        /// <summary>
        /// The int p1 is passed as-is from the Java call.
        /// </summary>
        static void n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Selects the two-argument managed overload.
            __this.AppendSound (p0, p1);
        }
        /// <summary>
        /// Calls Java appendSound with the channel handle followed by one int.
        /// </summary>
        public unsafe void AppendSound (CommandBuilderSoundChannel p0, int p1)
        {
            // The descriptor ends in I)V, which selects the overload with one int.
            if (id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I == IntPtr.Zero)
                id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I = JNIEnv.GetMethodID (class_ref, "appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;I)V");
            // Two slots, in descriptor order: the channel, then the int.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_I, __args);
        }


        /// <summary>
        /// Caches the delegate for appendSound with a channel and three ints.
        /// </summary>
        private static Delegate GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_IIIHandler ()
        {
            if (cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III == null)
                cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_V) n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III);
            return cb_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III;
        }

        /// <summary>
        /// The three ints arrive by value and are forwarded unchanged.
        /// </summary>
        static void n_AppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel p0 = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.CommandBuilderSoundChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Selects the four-argument managed overload.
            __this.AppendSound (p0, p1, p2, p3);
        }
        /// <summary>
        /// Sends the channel followed by p1, p2 and p3, in that order. Swapping them would change
        /// which Java parameter each value fills.
        /// </summary>
        public unsafe void AppendSound (CommandBuilderSoundChannel p0, int p1, int p2, int p3)
        {
            // III before )V is what separates this overload from the one-int version.
            if (id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III == IntPtr.Zero)
                id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III = JNIEnv.GetMethodID (class_ref, "appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;III)V");
            // Four slots: the channel handle and three ints.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_III, __args);
        }


        /// <summary>
        /// Caches the delegate for the single-int appendTopMargin entry point.
        /// </summary>
        private static Delegate GetAppendTopMargin_IHandler ()
        {
            if (cb_appendTopMargin_I == null)
                cb_appendTopMargin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AppendTopMargin_I);
            return cb_appendTopMargin_I;
        }

        /// <summary>
        /// The int argument needs no conversion.
        /// </summary>
        static void n_AppendTopMargin_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the Java call to the managed implementation.
            __this.AppendTopMargin (p0);
        }
        /// <summary>
        /// Calls Java appendTopMargin with one int.
        /// </summary>
        public unsafe void AppendTopMargin (int p0)
        {
            // The ID is resolved on the first call only.
            if (id_appendTopMargin_I == IntPtr.Zero)
                id_appendTopMargin_I = JNIEnv.GetMethodID (class_ref, "appendTopMargin", "(I)V");
            // One stack slot holds the int for the duration of the call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendTopMargin_I, __args);
        }


        /// <summary>
        /// Caches the delegate for the boolean appendUnderLine entry point. Z in JNI stands for a
        /// Java boolean.
        /// </summary>
        private static Delegate GetAppendUnderLine_ZHandler ()
        {
            if (cb_appendUnderLine_Z == null)
                cb_appendUnderLine_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_AppendUnderLine_Z);
            return cb_appendUnderLine_Z;
        }

        /// <summary>
        /// A Java boolean arrives here as a managed bool.
        /// </summary>
        static void n_AppendUnderLine_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool overload is chosen by the parameter's type.
            __this.AppendUnderLine (p0);
        }
        /// <summary>
        /// Calls Java appendUnderLine(boolean).
        /// </summary>
        public unsafe void AppendUnderLine (bool p0)
        {
            // (Z)V selects the boolean overload, not the byte-array one that has the same name.
            if (id_appendUnderLine_Z == IntPtr.Zero)
                id_appendUnderLine_Z = JNIEnv.GetMethodID (class_ref, "appendUnderLine", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            // The bool is stored in the slot as a JNI boolean.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendUnderLine_Z, __args);
        }


        /// <summary>
        /// Caches the delegate for the byte-array appendUnderLine, which is separate from the bool
        /// overload's delegate.
        /// </summary>
        private static Delegate GetAppendUnderLine_arrayBHandler ()
        {
            if (cb_appendUnderLine_arrayB == null)
                cb_appendUnderLine_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendUnderLine_arrayB);
            return cb_appendUnderLine_arrayB;
        }

        /// <summary>
        /// The array argument comes in as a reference and is copied out, then back in.
        /// </summary>
        static void n_AppendUnderLine_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java array gives a null p0.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.AppendUnderLine (p0);
            // Returns any edits made by the implementation to the Java array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Calls Java appendUnderLine with a copied byte array.
        /// </summary>
        public unsafe void AppendUnderLine (byte[] p0)
        {
            // ([B)V picks the byte-array overload.
            if (id_appendUnderLine_arrayB == IntPtr.Zero)
                id_appendUnderLine_arrayB = JNIEnv.GetMethodID (class_ref, "appendUnderLine", "([B)V");
            // Creates a Java copy of p0 that must be released afterwards.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            try {
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendUnderLine_arrayB, __args);
            } finally {
                // Copy-back and release happen whether or not Java threw.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Caches the delegate for appendUnitFeed with a byte array and an int.
        /// </summary>
        private static Delegate GetAppendUnitFeed_arrayBIHandler ()
        {
            if (cb_appendUnitFeed_arrayBI == null)
                cb_appendUnitFeed_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_AppendUnitFeed_arrayBI);
            return cb_appendUnitFeed_arrayBI;
        }

        /// <summary>
        /// The int p1 needs no conversion; only the array is copied.
        /// </summary>
        static void n_AppendUnitFeed_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into managed memory for the implementation.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.AppendUnitFeed (p0, p1);
            // Writes managed changes back so the Java caller can see them.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
        /// <summary>
        /// Calls Java appendUnitFeed with a byte array and an int.
        /// </summary>
        public unsafe void AppendUnitFeed (byte[] p0, int p1)
        {
            // ([BI)V distinguishes this overload from the int-only (I)V one.
            if (id_appendUnitFeed_arrayBI == IntPtr.Zero)
                id_appendUnitFeed_arrayBI = JNIEnv.GetMethodID (class_ref, "appendUnitFeed", "([BI)V");
            // The Java copy of the array is released in the finally block.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            try {
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendUnitFeed_arrayBI, __args);
            } finally {
                // Java's changes flow back into p0 before the reference is freed.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Caches the delegate for the int-only appendUnitFeed entry point.
        /// </summary>
        private static Delegate GetAppendUnitFeed_IHandler ()
        {
            if (cb_appendUnitFeed_I == null)
                cb_appendUnitFeed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AppendUnitFeed_I);
            return cb_appendUnitFeed_I;
        }

        /// <summary>
        /// Only an int arrives, so nothing needs mapping or copying back.
        /// </summary>
        static void n_AppendUnitFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int overload is the one chosen here.
            __this.AppendUnitFeed (p0);
        }
        /// <summary>
        /// Calls Java appendUnitFeed(int).
        /// </summary>
        public unsafe void AppendUnitFeed (int p0)
        {
            // This overload's ID is cached separately from the array version's.
            if (id_appendUnitFeed_I == IntPtr.Zero)
                id_appendUnitFeed_I = JNIEnv.GetMethodID (class_ref, "appendUnitFeed", "(I)V");
            JValue* __args = stackalloc JValue [1];
            // The int is passed by value in the single slot.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendUnitFeed_I, __args);
        }


        /// <summary>
        /// Caches the delegate for the argument-free beginDocument entry point. Its delegate type
        /// takes only the environment and receiver pointers.
        /// </summary>
        private static Delegate GetBeginDocumentHandler ()
        {
            if (cb_beginDocument == null)
                cb_beginDocument = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BeginDocument);
            return cb_beginDocument;
        }

        /// <summary>
        /// Only the receiver needs mapping before the call is forwarded.
        /// </summary>
        static void n_BeginDocument (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivadex.Starioextension.ICommandBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Mivadex.Starioextension.ICommandBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BeginDocument ();
        }
        /// <summary>
        /// Takes no arguments, so it uses the CallVoidMethod overload without an argument buffer
        /// and needs no unsafe context.
        /// </summary>
        public void BeginDocument ()
        {
            // ()V is the descriptor for a method with no parameters and no return value.
            if (id_beginDocument == IntPtr.Zero)
                id_beginDocument = JNIEnv.GetMethodID (class_ref, "beginDocument", "()V");
            // Calls Java beginDocument on this object's handle.
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_beginDocument);
        }

        
        /// <summary>
        /// Caches the delegate for beginPageMode, whose Java signature takes an
        /// android.graphics.Rect and a rotation object. Both arrive as references, so the delegate
        /// type takes two references after the environment and receiver pointers.
        /// </summary>
        private static Delegate GetBeginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Handler ()
        {
            if (cb_beginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_ == null)
                cb_beginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BeginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_);
            return cb_beginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_;
        }
    }
}
