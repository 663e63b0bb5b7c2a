/*
 * Exposes the Java enum ICommandBuilder$CodePageType to C# as a sealed Java.Lang.Enum wrapper with
 * one static property per Java constant: Blank, a series of CP-prefixed code pages, and UTF8. Each
 * property calls a private Create method, which reads the Java static field of the same name
 * through the shared _members table and wraps the returned JNI local reference. ValueOf looks a
 * constant up by its Java name, and Values lists all constants through the Java enum's static
 * values method. The properties and Create methods all follow one pattern and differ only in the
 * field name, so a new constant needs a matching pair with the exact Java field name.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using System;


namespace Com.Mivadex.Starioextension
{
    /// <summary>
    /// Binds this type to the existing Java nested class. DoNotGenerateAcw keeps the Android build
    /// from emitting a Java wrapper, because the enum is already defined in Java.
    /// </summary>
    [global::Android.Runtime.Register("com/mivadex/starioextension/ICommandBuilder$CodePageType", DoNotGenerateAcw=true)]
    public sealed class CommandBuilderCodePageType : global::Java.Lang.Enum {
        /// <summary>
        /// Hides the base class_ref, so code that needs this enum's JNI class handle gets it from
        /// _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static CommandBuilderCodePageType CreateBlank ()
        {
            // Each Create method reads its Java static field anew on every call; nothing is
            // cached. The string is the field name and its JNI type signature joined by a dot, and
            // TransferLocalRef hands the local reference to the wrapper. Here the field is Blank.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("Blank.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Register ties the property to the Java field name. ValueOf needs that name, so "Blank"
        /// resolves, while any spelling the Java enum lacks does not.
        /// </summary>
        [Register ("Blank")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Blank {
            get { return CreateBlank (); }
        }

        static CommandBuilderCodePageType CreateCp1001 ()
        {
            // Reads the Java field CP1001. The C# name is Cp1001, but ValueOf only accepts the
            // Java spelling "CP1001".
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP1001.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP1001")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp1001 {
            // Each read of Cp1001 performs a fresh JNI field lookup, so hot loops may want to keep
            // the value in a local variable.
            get { return CreateCp1001 (); }
        }

        static CommandBuilderCodePageType CreateCp1250 ()
        {
            // Reads the Java field CP1250. The field string must match the Java name exactly,
            // including its upper-case prefix.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP1250.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP1250")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp1250 {
            get { return CreateCp1250 (); }
        }

        static CommandBuilderCodePageType CreateCp1251 ()
        {
            // Reads the Java field CP1251. Its Register name and field string both use "CP1251";
            // changing only one of them would break the binding.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP1251.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP1251")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp1251 {
            get { return CreateCp1251 (); }
        }

        static CommandBuilderCodePageType CreateCp1252 ()
        {
            // Reads the Java field CP1252. For example, ValueOf("CP1252") returns the same
            // constant, while ValueOf("Cp1252") matches no Java name.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP1252.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP1252")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp1252 {
            get { return CreateCp1252 (); }
        }

        static CommandBuilderCodePageType CreateCp2001 ()
        {
            // Reads the Java field CP2001 through the same field-read pattern as the other
            // constants.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP2001.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP2001")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp2001 {
            get { return CreateCp2001 (); }
        }

        static CommandBuilderCodePageType CreateCp3001 ()
        {
            // Reads the Java field CP3001. The type signature after the dot is the same for every
            // constant in this class.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3001.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3001")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3001 {
            get { return CreateCp3001 (); }
        }

        static CommandBuilderCodePageType CreateCp3002 ()
        {
            // Reads the Java field CP3002. Only the part before the dot changes from one Create
            // method to the next.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3002.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3002")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3002 {
            get { return CreateCp3002 (); }
        }

        static CommandBuilderCodePageType CreateCp3011 ()
        {
            // Reads the Java field CP3011 and wraps the local reference it returns.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3011.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3011")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3011 {
            get { return CreateCp3011 (); }
        }

        static CommandBuilderCodePageType CreateCp3012 ()
        {
            // Reads the Java field CP3012. The Register attribute on the property below carries
            // the same name.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3012.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3012")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3012 {
            get { return CreateCp3012 (); }
        }

        static CommandBuilderCodePageType CreateCp3021 ()
        {
            // Reads the Java field CP3021, looked up through the class table in _members.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3021.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3021")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3021 {
            get { return CreateCp3021 (); }
        }

        static CommandBuilderCodePageType CreateCp3041 ()
        {
            // Reads the Java field CP3041. ValueOf("CP3041") yields the same constant.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3041.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3041")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3041 {
            get { return CreateCp3041 (); }
        }

        static CommandBuilderCodePageType CreateCp3840 ()
        {
            // Reads the Java field CP3840. It has its own property even though its name differs
            // from its neighbours only in the last digit.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3840.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3840")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3840 {
            get { return CreateCp3840 (); }
        }

        static CommandBuilderCodePageType CreateCp3841 ()
        {
            // Reads the Java field CP3841. The digits in each name are passed through unchanged
            // and are never parsed here.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3841.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3841")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3841 {
            get { return CreateCp3841 (); }
        }

        static CommandBuilderCodePageType CreateCp3843 ()
        {
            // Reads the Java field CP3843 using the same field descriptor format as the others.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3843.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3843")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3843 {
            get { return CreateCp3843 (); }
        }

        static CommandBuilderCodePageType CreateCp3844 ()
        {
            // Reads the Java field CP3844. A typo in this string would make the JNI field lookup
            // fail at the time of access, not at build time.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3844.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3844")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3844 {
            get { return CreateCp3844 (); }
        }

        static CommandBuilderCodePageType CreateCp3845 ()
        {
            // Reads the Java field CP3845, wrapping the local reference with TransferLocalRef.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3845.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3845")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3845 {
            get { return CreateCp3845 (); }
        }

        static CommandBuilderCodePageType CreateCp3846 ()
        {
            // Reads the Java field CP3846. ValueOf("CP3846") returns the same constant.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3846.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3846")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3846 {
            get { return CreateCp3846 (); }
        }

        static CommandBuilderCodePageType CreateCp3847 ()
        {
            // Reads the Java field CP3847 with one JNI field read per property access.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3847.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3847")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3847 {
            get { return CreateCp3847 (); }
        }

        static CommandBuilderCodePageType CreateCp3848 ()
        {
            // Reads the Java field CP3848; it is the last of the four-digit CP38xx group in this
            // file.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP3848.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP3848")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp3848 {
            get { return CreateCp3848 (); }
        }

        static CommandBuilderCodePageType CreateCp437 ()
        {
            // Reads the Java field CP437. The properties here are sorted by name as text, so CP437
            // follows CP3848; Values returns the Java declaration order instead.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP437.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP437")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp437 {
            get { return CreateCp437 (); }
        }

        static CommandBuilderCodePageType CreateCp737 ()
        {
            // Reads the Java field CP737. ValueOf("CP737") resolves to it.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP737.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP737")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp737 {
            get { return CreateCp737 (); }
        }

        static CommandBuilderCodePageType CreateCp772 ()
        {
            // Reads the Java field CP772 through the shared _members table.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP772.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP772")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp772 {
            get { return CreateCp772 (); }
        }

        static CommandBuilderCodePageType CreateCp774 ()
        {
            // Reads the Java field CP774. The Register name and field string must stay identical.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP774.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP774")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp774 {
            get { return CreateCp774 (); }
        }

        static CommandBuilderCodePageType CreateCp851 ()
        {
            // Reads the Java field CP851 and wraps the reference it returns.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP851.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP851")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp851 {
            get { return CreateCp851 (); }
        }

        static CommandBuilderCodePageType CreateCp852 ()
        {
            // Reads the Java field CP852; the lookup repeats on each property access.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP852.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP852")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp852 {
            get { return CreateCp852 (); }
        }

        static CommandBuilderCodePageType CreateCp855 ()
        {
            // Reads the Java field CP855. ValueOf("CP855") returns the same constant.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP855.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP855")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp855 {
            get { return CreateCp855 (); }
        }

        static CommandBuilderCodePageType CreateCp857 ()
        {
            // Reads the Java field CP857 through the same descriptor pattern.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP857.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP857")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp857 {
            get { return CreateCp857 (); }
        }

        static CommandBuilderCodePageType CreateCp858 ()
        {
            // Reads the Java field CP858, handing its local reference to the wrapper.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP858.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP858")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp858 {
            get { return CreateCp858 (); }
        }

        static CommandBuilderCodePageType CreateCp860 ()
        {
            // Reads the Java field CP860. Its C# property is Cp860, and its Java name is CP860.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP860.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP860")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp860 {
            get { return CreateCp860 (); }
        }

        static CommandBuilderCodePageType CreateCp861 ()
        {
            // Reads the Java field CP861 with a fresh JNI read per access.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP861.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP861")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp861 {
            get { return CreateCp861 (); }
        }

        static CommandBuilderCodePageType CreateCp862 ()
        {
            // Reads the Java field CP862 through _members.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP862.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP862")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp862 {
            get { return CreateCp862 (); }
        }

        static CommandBuilderCodePageType CreateCp863 ()
        {
            // Reads the Java field CP863. ValueOf("CP863") matches it.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP863.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP863")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp863 {
            get { return CreateCp863 (); }
        }

        static CommandBuilderCodePageType CreateCp864 ()
        {
            // Reads the Java field CP864 and wraps the result.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP864.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP864")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp864 {
            get { return CreateCp864 (); }
        }

        static CommandBuilderCodePageType CreateCp865 ()
        {
            // Reads the Java field CP865 using the common field-read pattern.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP865.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP865")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp865 {
            get { return CreateCp865 (); }
        }

        static CommandBuilderCodePageType CreateCp866 ()
        {
            // Reads the Java field CP866; the string before the dot must match the Java field
            // exactly.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP866.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP866")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp866 {
            get { return CreateCp866 (); }
        }

        static CommandBuilderCodePageType CreateCp869 ()
        {
            // Reads the Java field CP869 through the shared class table.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP869.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP869")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp869 {
            get { return CreateCp869 (); }
        }

        static CommandBuilderCodePageType CreateCp874 ()
        {
            // Reads the Java field CP874. ValueOf("CP874") yields it.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP874.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP874")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp874 {
            get { return CreateCp874 (); }
        }

        static CommandBuilderCodePageType CreateCp928 ()
        {
            // Reads the Java field CP928 with TransferLocalRef ownership.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP928.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP928")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp928 {
            get { return CreateCp928 (); }
        }

        static CommandBuilderCodePageType CreateCp932 ()
        {
            // Reads the Java field CP932, one JNI field read per call.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP932.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP932")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp932 {
            get { return CreateCp932 (); }
        }

        static CommandBuilderCodePageType CreateCp998 ()
        {
            // Reads the Java field CP998 through the same descriptor format.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP998.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP998")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp998 {
            get { return CreateCp998 (); }
        }

        static CommandBuilderCodePageType CreateCp999 ()
        {
            // Reads the Java field CP999. ValueOf("CP999") resolves to it.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("CP999.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("CP999")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Cp999 {
            get { return CreateCp999 (); }
        }

        static CommandBuilderCodePageType CreateUtf8 ()
        {
            // Reads the Java field UTF8. The C# property is Utf8, but ValueOf needs "UTF8", since
            // ValueOf("Utf8") matches no Java name.
            return Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (_members.StaticFields.GetObjectValue ("UTF8.Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;").Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("UTF8")]
        public static global::Com.Mivadex.Starioextension.CommandBuilderCodePageType Utf8 {
            get { return CreateUtf8 (); }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the shared member table, so inherited instance members resolve against this
            // enum's Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java
            // class and which managed type this wrapper represents. Both come from _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Required to preserve existing API")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. It is internal, so constants only come from the static
        /// properties, ValueOf or Values.
        /// </summary>
        internal CommandBuilderCodePageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("valueOf", "(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderCodePageType ValueOf (string p0)
        {
            // Converts the name to a Java string and passes it as the single argument to Java
            // valueOf. The string's local reference is deleted in finally, so it is freed even if
            // the Java call throws on an unknown name.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The method key is the Java method name and its JNI signature joined by a dot: it
                // takes one String and returns this enum type.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;", __args);
                return global::Java.Lang.Object.GetObject<Com.Mivadex.Starioextension.CommandBuilderCodePageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;", "")]
        public static unsafe global::Com.Mivadex.Starioextension.CommandBuilderCodePageType[] Values ()
        {
            try {
                // Calls Java values() with no arguments and copies the resulting Java array into a
                // managed array of wrappers. The array's local reference is handed over with
                // TransferLocalRef.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;", null);
                return (Com.Mivadex.Starioextension.CommandBuilderCodePageType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Mivadex.Starioextension.CommandBuilderCodePageType));
            } finally {
            }
        }

        /// <summary>
        /// Built once for the type from the Java class name; the $ marks CodePageType as nested
        /// inside ICommandBuilder. Every field read, method call and class handle above goes
        /// through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivadex/starioextension/ICommandBuilder$CodePageType", typeof (CommandBuilderCodePageType));
    }
}
