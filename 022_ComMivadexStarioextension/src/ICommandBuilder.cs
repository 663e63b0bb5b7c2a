using System;
using Android.Runtime;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']"
	[Register ("com/mivadex/starioextension/ICommandBuilder", "", "Com.Mivadex.Starioextension.ICommandBuilderInvoker")]
	public interface ICommandBuilder : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("append", "(B)V", "GetAppend_BHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void Append (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("append", "([B)V", "GetAppend_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void Append (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendAbsolutePosition' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("appendAbsolutePosition", "([BI)V", "GetAppendAbsolutePosition_arrayBIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendAbsolutePosition (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendAbsolutePosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendAbsolutePosition", "(I)V", "GetAppendAbsolutePosition_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendAbsolutePosition (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendAlignment' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendAlignment", "([BLcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendAlignment (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendAlignment' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendAlignment", "(Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendAlignment_Lcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendAlignment ([global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBarcode' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeSymbology'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeWidth'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("appendBarcode", "([BLcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;Lcom/mivadex/starioextension/ICommandBuilder$BarcodeWidth;IZ)V", "GetAppendBarcode_arrayBLcom_mivadex_starioextension_ICommandBuilder_BarcodeSymbology_Lcom_mivadex_starioextension_ICommandBuilder_BarcodeWidth_IZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBarcode (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeSymbology p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeWidth p2, int p3, bool p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBarcodeWithAbsolutePosition' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeSymbology'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeWidth'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='int']]"
		[Register ("appendBarcodeWithAbsolutePosition", "([BLcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;Lcom/mivadex/starioextension/ICommandBuilder$BarcodeWidth;IZI)V", "GetAppendBarcodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_BarcodeSymbology_Lcom_mivadex_starioextension_ICommandBuilder_BarcodeWidth_IZIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBarcodeWithAbsolutePosition (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeSymbology p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeWidth p2, int p3, bool p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBarcodeWithAlignment' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeSymbology'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BarcodeWidth'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendBarcodeWithAlignment", "([BLcom/mivadex/starioextension/ICommandBuilder$BarcodeSymbology;Lcom/mivadex/starioextension/ICommandBuilder$BarcodeWidth;IZLcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendBarcodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_BarcodeSymbology_Lcom_mivadex_starioextension_ICommandBuilder_BarcodeWidth_IZLcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBarcodeWithAlignment (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeSymbology p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBarcodeWidth p2, int p3, bool p4, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean']]"
		[Register ("appendBitmap", "(Landroid/graphics/Bitmap;Z)V", "GetAppendBitmap_Landroid_graphics_Bitmap_ZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmap (global::Android.Graphics.Bitmap p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmap' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation']]"
		[Register ("appendBitmap", "(Landroid/graphics/Bitmap;ZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;)V", "GetAppendBitmap_Landroid_graphics_Bitmap_ZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmap (global::Android.Graphics.Bitmap p0, bool p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmap' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("appendBitmap", "(Landroid/graphics/Bitmap;ZIZ)V", "GetAppendBitmap_Landroid_graphics_Bitmap_ZIZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmap (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmap' and count(parameter)=5 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation']]"
		[Register ("appendBitmap", "(Landroid/graphics/Bitmap;ZIZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;)V", "GetAppendBitmap_Landroid_graphics_Bitmap_ZIZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmap (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAbsolutePosition' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation'] and parameter[4][@type='int']]"
		[Register ("appendBitmapWithAbsolutePosition", "(Landroid/graphics/Bitmap;ZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;I)V", "GetAppendBitmapWithAbsolutePosition_Landroid_graphics_Bitmap_ZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAbsolutePosition (global::Android.Graphics.Bitmap p0, bool p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAbsolutePosition' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("appendBitmapWithAbsolutePosition", "(Landroid/graphics/Bitmap;ZI)V", "GetAppendBitmapWithAbsolutePosition_Landroid_graphics_Bitmap_ZIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAbsolutePosition (global::Android.Graphics.Bitmap p0, bool p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAbsolutePosition' and count(parameter)=6 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation'] and parameter[6][@type='int']]"
		[Register ("appendBitmapWithAbsolutePosition", "(Landroid/graphics/Bitmap;ZIZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;I)V", "GetAppendBitmapWithAbsolutePosition_Landroid_graphics_Bitmap_ZIZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAbsolutePosition (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAbsolutePosition' and count(parameter)=5 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
		[Register ("appendBitmapWithAbsolutePosition", "(Landroid/graphics/Bitmap;ZIZI)V", "GetAppendBitmapWithAbsolutePosition_Landroid_graphics_Bitmap_ZIZIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAbsolutePosition (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAlignment' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendBitmapWithAlignment", "(Landroid/graphics/Bitmap;ZLcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendBitmapWithAlignment_Landroid_graphics_Bitmap_ZLcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAlignment (global::Android.Graphics.Bitmap p0, bool p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAlignment' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation'] and parameter[4][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendBitmapWithAlignment", "(Landroid/graphics/Bitmap;ZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendBitmapWithAlignment_Landroid_graphics_Bitmap_ZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Lcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAlignment (global::Android.Graphics.Bitmap p0, bool p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p2, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAlignment' and count(parameter)=5 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendBitmapWithAlignment", "(Landroid/graphics/Bitmap;ZIZLcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendBitmapWithAlignment_Landroid_graphics_Bitmap_ZIZLcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAlignment (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBitmapWithAlignment' and count(parameter)=6 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation'] and parameter[6][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendBitmapWithAlignment", "(Landroid/graphics/Bitmap;ZIZLcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;Lcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendBitmapWithAlignment_Landroid_graphics_Bitmap_ZIZLcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Lcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBitmapWithAlignment (global::Android.Graphics.Bitmap p0, bool p1, int p2, bool p3, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p4, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendBlackMark' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.BlackMarkType']]"
		[Register ("appendBlackMark", "(Lcom/mivadex/starioextension/ICommandBuilder$BlackMarkType;)V", "GetAppendBlackMark_Lcom_mivadex_starioextension_ICommandBuilder_BlackMarkType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendBlackMark ([global::Android.Runtime.GeneratedEnum] CommandBuilderBlackMarkType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendCharacterSpace' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendCharacterSpace", "(I)V", "GetAppendCharacterSpace_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendCharacterSpace (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendCjkUnifiedIdeographFont' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.CjkUnifiedIdeographFont...']]"
		[Register ("appendCjkUnifiedIdeographFont", "([Lcom/mivadex/starioextension/ICommandBuilder$CjkUnifiedIdeographFont;)V", "GetAppendCjkUnifiedIdeographFont_arrayLcom_mivadex_starioextension_ICommandBuilder_CjkUnifiedIdeographFont_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendCjkUnifiedIdeographFont (params CommandBuilderCjkUnifiedIdeographFont[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendCodePage' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.CodePageType']]"
		[Register ("appendCodePage", "(Lcom/mivadex/starioextension/ICommandBuilder$CodePageType;)V", "GetAppendCodePage_Lcom_mivadex_starioextension_ICommandBuilder_CodePageType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendCodePage ([global::Android.Runtime.GeneratedEnum] CommandBuilderCodePageType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendCutPaper' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.CutPaperAction']]"
		[Register ("appendCutPaper", "(Lcom/mivadex/starioextension/ICommandBuilder$CutPaperAction;)V", "GetAppendCutPaper_Lcom_mivadex_starioextension_ICommandBuilder_CutPaperAction_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendCutPaper ([global::Android.Runtime.GeneratedEnum] CommandBuilderCutPaperAction p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendEmphasis' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("appendEmphasis", "(Z)V", "GetAppendEmphasis_ZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendEmphasis (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendEmphasis' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendEmphasis", "([B)V", "GetAppendEmphasis_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendEmphasis (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendFontStyle' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.FontStyleType']]"
		[Register ("appendFontStyle", "(Lcom/mivadex/starioextension/ICommandBuilder$FontStyleType;)V", "GetAppendFontStyle_Lcom_mivadex_starioextension_ICommandBuilder_FontStyleType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendFontStyle ([global::Android.Runtime.GeneratedEnum] CommandBuilderFontStyleType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendHoldPrint' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.HoldPrintType']]"
		[Register ("appendHoldPrint", "(Lcom/mivadex/starioextension/ICommandBuilder$HoldPrintType;)V", "GetAppendHoldPrint_Lcom_mivadex_starioextension_ICommandBuilder_HoldPrintType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendHoldPrint ([global::Android.Runtime.GeneratedEnum] CommandBuilderHoldPrintType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendHorizontalTabPosition' and count(parameter)=1 and parameter[1][@type='int...']]"
		[Register ("appendHorizontalTabPosition", "([I)V", "GetAppendHorizontalTabPosition_arrayIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendHorizontalTabPosition (int[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendInitialization' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.InitializationType']]"
		[Register ("appendInitialization", "(Lcom/mivadex/starioextension/ICommandBuilder$InitializationType;)V", "GetAppendInitialization_Lcom_mivadex_starioextension_ICommandBuilder_InitializationType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendInitialization ([global::Android.Runtime.GeneratedEnum] CommandBuilderInitializationType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendInternational' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.InternationalType']]"
		[Register ("appendInternational", "(Lcom/mivadex/starioextension/ICommandBuilder$InternationalType;)V", "GetAppendInternational_Lcom_mivadex_starioextension_ICommandBuilder_InternationalType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendInternational ([global::Android.Runtime.GeneratedEnum] CommandBuilderInternationalType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendInvert' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("appendInvert", "(Z)V", "GetAppendInvert_ZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendInvert (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendInvert' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendInvert", "([B)V", "GetAppendInvert_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendInvert (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLabel' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.LabelType']]"
		[Register ("appendLabel", "(Lcom/mivadex/starioextension/ICommandBuilder$LabelType;)V", "GetAppendLabel_Lcom_mivadex_starioextension_ICommandBuilder_LabelType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLabel ([global::Android.Runtime.GeneratedEnum] CommandBuilderLabelType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLineFeed' and count(parameter)=0]"
		[Register ("appendLineFeed", "()V", "GetAppendLineFeedHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLineFeed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLineFeed' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendLineFeed", "([B)V", "GetAppendLineFeed_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLineFeed (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLineFeed' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("appendLineFeed", "([BI)V", "GetAppendLineFeed_arrayBIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLineFeed (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLineFeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendLineFeed", "(I)V", "GetAppendLineFeed_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLineFeed (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLineSpace' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendLineSpace", "(I)V", "GetAppendLineSpace_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLineSpace (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendLogo' and count(parameter)=2 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.LogoSize'] and parameter[2][@type='int']]"
		[Register ("appendLogo", "(Lcom/mivadex/starioextension/ICommandBuilder$LogoSize;I)V", "GetAppendLogo_Lcom_mivadex_starioextension_ICommandBuilder_LogoSize_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendLogo ([global::Android.Runtime.GeneratedEnum] CommandBuilderLogoSize p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultiple' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("appendMultiple", "([BII)V", "GetAppendMultiple_arrayBIIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultiple (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultiple' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("appendMultiple", "(II)V", "GetAppendMultiple_IIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultiple (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultipleHeight' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("appendMultipleHeight", "([BI)V", "GetAppendMultipleHeight_arrayBIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultipleHeight (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultipleHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendMultipleHeight", "(I)V", "GetAppendMultipleHeight_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultipleHeight (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultipleWidth' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("appendMultipleWidth", "([BI)V", "GetAppendMultipleWidth_arrayBIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultipleWidth (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendMultipleWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendMultipleWidth", "(I)V", "GetAppendMultipleWidth_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendMultipleWidth (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPageModeRotation' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation']]"
		[Register ("appendPageModeRotation", "(Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;)V", "GetAppendPageModeRotation_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPageModeRotation ([global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPageModeVerticalAbsolutePosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendPageModeVerticalAbsolutePosition", "(I)V", "GetAppendPageModeVerticalAbsolutePosition_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPageModeVerticalAbsolutePosition (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPaperPresentStatus' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.PaperPresentStatusType']]"
		[Register ("appendPaperPresentStatus", "(Lcom/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType;)V", "GetAppendPaperPresentStatus_Lcom_mivadex_starioextension_ICommandBuilder_PaperPresentStatusType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPaperPresentStatus ([global::Android.Runtime.GeneratedEnum] CommandBuilderPaperPresentStatusType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPdf417' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.mivadex.starioextension.ICommandBuilder.Pdf417Level'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("appendPdf417", "([BIILcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;II)V", "GetAppendPdf417_arrayBIILcom_mivadex_starioextension_ICommandBuilder_Pdf417Level_IIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPdf417 (byte[] p0, int p1, int p2, [global::Android.Runtime.GeneratedEnum] CommandBuilderPdf417Level p3, int p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPdf417WithAbsolutePosition' and count(parameter)=7 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.mivadex.starioextension.ICommandBuilder.Pdf417Level'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("appendPdf417WithAbsolutePosition", "([BIILcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;III)V", "GetAppendPdf417WithAbsolutePosition_arrayBIILcom_mivadex_starioextension_ICommandBuilder_Pdf417Level_IIIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPdf417WithAbsolutePosition (byte[] p0, int p1, int p2, [global::Android.Runtime.GeneratedEnum] CommandBuilderPdf417Level p3, int p4, int p5, int p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPdf417WithAlignment' and count(parameter)=7 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.mivadex.starioextension.ICommandBuilder.Pdf417Level'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendPdf417WithAlignment", "([BIILcom/mivadex/starioextension/ICommandBuilder$Pdf417Level;IILcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendPdf417WithAlignment_arrayBIILcom_mivadex_starioextension_ICommandBuilder_Pdf417Level_IILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPdf417WithAlignment (byte[] p0, int p1, int p2, [global::Android.Runtime.GeneratedEnum] CommandBuilderPdf417Level p3, int p4, int p5, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPeripheral' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.PeripheralChannel']]"
		[Register ("appendPeripheral", "(Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;)V", "GetAppendPeripheral_Lcom_mivadex_starioextension_ICommandBuilder_PeripheralChannel_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPeripheral ([global::Android.Runtime.GeneratedEnum] CommandBuilderPeripheralChannel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPeripheral' and count(parameter)=2 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.PeripheralChannel'] and parameter[2][@type='int']]"
		[Register ("appendPeripheral", "(Lcom/mivadex/starioextension/ICommandBuilder$PeripheralChannel;I)V", "GetAppendPeripheral_Lcom_mivadex_starioextension_ICommandBuilder_PeripheralChannel_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPeripheral ([global::Android.Runtime.GeneratedEnum] CommandBuilderPeripheralChannel p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendPrintableArea' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.PrintableAreaType']]"
		[Register ("appendPrintableArea", "(Lcom/mivadex/starioextension/ICommandBuilder$PrintableAreaType;)V", "GetAppendPrintableArea_Lcom_mivadex_starioextension_ICommandBuilder_PrintableAreaType_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendPrintableArea ([global::Android.Runtime.GeneratedEnum] CommandBuilderPrintableAreaType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendQrCode' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeModel'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeLevel'] and parameter[4][@type='int']]"
		[Register ("appendQrCode", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;I)V", "GetAppendQrCode_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendQrCode (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeModel p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeLevel p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendQrCodeWithAbsolutePosition' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeModel'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeLevel'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("appendQrCodeWithAbsolutePosition", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;II)V", "GetAppendQrCodeWithAbsolutePosition_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_IIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendQrCodeWithAbsolutePosition (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeModel p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeLevel p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendQrCodeWithAlignment' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeModel'] and parameter[3][@type='com.mivadex.starioextension.ICommandBuilder.QrCodeLevel'] and parameter[4][@type='int'] and parameter[5][@type='com.mivadex.starioextension.ICommandBuilder.AlignmentPosition']]"
		[Register ("appendQrCodeWithAlignment", "([BLcom/mivadex/starioextension/ICommandBuilder$QrCodeModel;Lcom/mivadex/starioextension/ICommandBuilder$QrCodeLevel;ILcom/mivadex/starioextension/ICommandBuilder$AlignmentPosition;)V", "GetAppendQrCodeWithAlignment_arrayBLcom_mivadex_starioextension_ICommandBuilder_QrCodeModel_Lcom_mivadex_starioextension_ICommandBuilder_QrCodeLevel_ILcom_mivadex_starioextension_ICommandBuilder_AlignmentPosition_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendQrCodeWithAlignment (byte[] p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeModel p1, [global::Android.Runtime.GeneratedEnum] CommandBuilderQrCodeLevel p2, int p3, [global::Android.Runtime.GeneratedEnum] CommandBuilderAlignmentPosition p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendRaw' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("appendRaw", "(B)V", "GetAppendRaw_BHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendRaw (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendRaw' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendRaw", "([B)V", "GetAppendRaw_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendRaw (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendSound' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.SoundChannel']]"
		[Register ("appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;)V", "GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendSound ([global::Android.Runtime.GeneratedEnum] CommandBuilderSoundChannel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendSound' and count(parameter)=2 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.SoundChannel'] and parameter[2][@type='int']]"
		[Register ("appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;I)V", "GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendSound ([global::Android.Runtime.GeneratedEnum] CommandBuilderSoundChannel p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendSound' and count(parameter)=4 and parameter[1][@type='com.mivadex.starioextension.ICommandBuilder.SoundChannel'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("appendSound", "(Lcom/mivadex/starioextension/ICommandBuilder$SoundChannel;III)V", "GetAppendSound_Lcom_mivadex_starioextension_ICommandBuilder_SoundChannel_IIIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendSound ([global::Android.Runtime.GeneratedEnum] CommandBuilderSoundChannel p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendTopMargin' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendTopMargin", "(I)V", "GetAppendTopMargin_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendTopMargin (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendUnderLine' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("appendUnderLine", "(Z)V", "GetAppendUnderLine_ZHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendUnderLine (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendUnderLine' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendUnderLine", "([B)V", "GetAppendUnderLine_arrayBHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendUnderLine (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendUnitFeed' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("appendUnitFeed", "([BI)V", "GetAppendUnitFeed_arrayBIHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendUnitFeed (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='appendUnitFeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendUnitFeed", "(I)V", "GetAppendUnitFeed_IHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void AppendUnitFeed (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='beginDocument' and count(parameter)=0]"
		[Register ("beginDocument", "()V", "GetBeginDocumentHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void BeginDocument ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='beginPageMode' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='com.mivadex.starioextension.ICommandBuilder.BitmapConverterRotation']]"
		[Register ("beginPageMode", "(Landroid/graphics/Rect;Lcom/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation;)V", "GetBeginPageMode_Landroid_graphics_Rect_Lcom_mivadex_starioextension_ICommandBuilder_BitmapConverterRotation_Handler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void BeginPageMode (global::Android.Graphics.Rect p0, [global::Android.Runtime.GeneratedEnum] CommandBuilderBitmapConverterRotation p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='endDocument' and count(parameter)=0]"
		[Register ("endDocument", "()V", "GetEndDocumentHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void EndDocument ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='endPageMode' and count(parameter)=0]"
		[Register ("endPageMode", "()V", "GetEndPageModeHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		void EndPageMode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='ICommandBuilder']/method[@name='getCommands' and count(parameter)=0]"
		[Register ("getCommands", "()[B", "GetGetCommandsHandler:Com.Mivadex.Starioextension.ICommandBuilderInvoker, QuadeLio.Android")]
		byte[] GetCommands ();

	}
}
