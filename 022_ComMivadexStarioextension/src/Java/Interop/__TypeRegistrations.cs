/*
 * Tells the runtime's type manager which managed wrapper type stands for each Java class in one
 * package, so Java objects can be wrapped in the right type. RegisterPackages pairs the package
 * prefix with a lookup function. On its first call, that function builds a table of name pairs. It
 * then resolves a Java name to a managed type name through TypeManager.LookupTypeMapping and loads
 * that type with Type.GetType. RegisterPackages must run before the type manager can use this
 * table.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the package at index 0 is served by the converter at
			// index 0, so entries must be added to both in the same position.
			TypeManager.RegisterPackages (
					new string[]{
						"com/mivadex/starioextension",
					},
					new Converter<string, Type>[]{
						lookup_com_mivadex_starioextension_package,
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// If the Java name is not in the table, this returns null, and Type.GetType is not
			// tried.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			// A namespace-qualified name with no assembly part makes Type.GetType search only the
			// calling assembly and the core library. Mapped types therefore need to live in this
			// assembly, or null comes back.
			return Type.GetType (managedType);
		}

		/// <summary>
		/// The table stays null until the first lookup, and is then filled once and reused by later
		/// lookups.
		/// </summary>
		static string[] package_com_mivadex_starioextension_mappings;
		static Type lookup_com_mivadex_starioextension_package (string klass)
		{
			if (package_com_mivadex_starioextension_mappings == null) {
				// Each entry has the form Java class path, colon, managed type name, with $
				// marking a nested Java type. For example,
				// com/mivadex/starioextension/IBezelCommandBuilder$Mode maps to
				// Com.Mivadex.Starioextension.BezelCommandBuilderMode.
				// TypeManager.LookupTypeMapping searches this table by binary search, so new
				// entries must keep the ascending order of Java names.
				package_com_mivadex_starioextension_mappings = new string[]{
					"com/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType:Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType",
					"com/mivadex/starioextension/IBezelCommandBuilder$Mode:Com.Mivadex.Starioextension.BezelCommandBuilderMode",
					"com/mivadex/starioextension/ICommandBuilder$AlignmentPosition:Com.Mivadex.Starioextension.CommandBuilderAlignmentPosition",
					"com/mivadex/starioextension/ICommandBuilder$BarcodeSymbology:Com.Mivadex.Starioextension.CommandBuilderBarcodeSymbology",
					"com/mivadex/starioextension/ICommandBuilder$BarcodeWidth:Com.Mivadex.Starioextension.CommandBuilderBarcodeWidth",
					"com/mivadex/starioextension/ICommandBuilder$BitmapConverterRotation:Com.Mivadex.Starioextension.CommandBuilderBitmapConverterRotation",
					"com/mivadex/starioextension/ICommandBuilder$BlackMarkType:Com.Mivadex.Starioextension.CommandBuilderBlackMarkType",
					"com/mivadex/starioextension/ICommandBuilder$CjkUnifiedIdeographFont:Com.Mivadex.Starioextension.CommandBuilderCjkUnifiedIdeographFont",
					"com/mivadex/starioextension/ICommandBuilder$CodePageType:Com.Mivadex.Starioextension.CommandBuilderCodePageType",
					"com/mivadex/starioextension/ICommandBuilder$CutPaperAction:Com.Mivadex.Starioextension.CommandBuilderCutPaperAction",
					"com/mivadex/starioextension/ICommandBuilder$FontStyleType:Com.Mivadex.Starioextension.CommandBuilderFontStyleType",
					"com/mivadex/starioextension/ICommandBuilder$HoldPrintType:Com.Mivadex.Starioextension.CommandBuilderHoldPrintType",
					"com/mivadex/starioextension/ICommandBuilder$InitializationType:Com.Mivadex.Starioextension.CommandBuilderInitializationType",
					"com/mivadex/starioextension/ICommandBuilder$InternationalType:Com.Mivadex.Starioextension.CommandBuilderInternationalType",
					"com/mivadex/starioextension/ICommandBuilder$LabelType:Com.Mivadex.Starioextension.CommandBuilderLabelType",
					"com/mivadex/starioextension/ICommandBuilder$LogoSize:Com.Mivadex.Starioextension.CommandBuilderLogoSize",
					"com/mivadex/starioextension/ICommandBuilder$PaperPresentStatusType:Com.Mivadex.Starioextension.CommandBuilderPaperPresentStatusType",
					"com/mivadex/starioextension/ICommandBuilder$Pdf417Level:Com.Mivadex.Starioextension.CommandBuilderPdf417Level",
					"com/mivadex/starioextension/ICommandBuilder$PeripheralChannel:Com.Mivadex.Starioextension.CommandBuilderPeripheralChannel",
					"com/mivadex/starioextension/ICommandBuilder$PrintableAreaType:Com.Mivadex.Starioextension.CommandBuilderPrintableAreaType",
					"com/mivadex/starioextension/ICommandBuilder$QrCodeLevel:Com.Mivadex.Starioextension.CommandBuilderQrCodeLevel",
					"com/mivadex/starioextension/ICommandBuilder$QrCodeModel:Com.Mivadex.Starioextension.CommandBuilderQrCodeModel",
					"com/mivadex/starioextension/ICommandBuilder$SoundChannel:Com.Mivadex.Starioextension.CommandBuilderSoundChannel",
					"com/mivadex/starioextension/IConnectionCallback$ConnectResult:Com.Mivadex.Starioextension.ConnectionCallbackConnectResult",
					"com/mivadex/starioextension/IDisplayCommandBuilder$CodePageType:Com.Mivadex.Starioextension.DisplayCommandBuilderCodePageType",
					"com/mivadex/starioextension/IDisplayCommandBuilder$ContrastMode:Com.Mivadex.Starioextension.DisplayCommandBuilderContrastMode",
					"com/mivadex/starioextension/IDisplayCommandBuilder$CursorMode:Com.Mivadex.Starioextension.DisplayCommandBuilderCursorMode",
					"com/mivadex/starioextension/IDisplayCommandBuilder$InternationalType:Com.Mivadex.Starioextension.DisplayCommandBuilderInternationalType",
					"com/mivadex/starioextension/ILedCommandBuilder$Led:Com.Mivadex.Starioextension.LedCommandBuilderLed",
					"com/mivadex/starioextension/IMelodySpeakerCommandBuilder$SoundStorageArea:Com.Mivadex.Starioextension.MelodySpeakerCommandBuilderSoundStorageArea",
					"com/mivadex/starioextension/IPeripheralCommandParser$ParseResult:Com.Mivadex.Starioextension.PeripheralCommandParserParseResult",
					"com/mivadex/starioextension/IPresenterPaperCounterParser$Counter:Com.Mivadex.Starioextension.PresenterPaperCounterParserCounter",
				};
			}

			// A null result tells the type manager that no managed type is registered for that
			// Java class in this package.
			return Lookup (package_com_mivadex_starioextension_mappings, klass);
		}
	}
}
