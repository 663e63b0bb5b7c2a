using System;

using Android.Runtime;

namespace Com.Mivadex.Starioextension {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IBezelCommandBuilder']"
	[global::Android.Runtime.Register ("com/mivadex/starioextension/IBezelCommandBuilder", "", "Com.Mivadex.Starioextension.IBezelCommandBuilderInvoker")]
	public interface IBezelCommandBuilder : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IBezelCommandBuilder']/method[@name='appendAutomaticPageLength' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.IBezelCommandBuilder.AutomaticPageLengthType']]"
		[global::Android.Runtime.Register ("appendAutomaticPageLength", "(Lcom/mivadex/starioextension/IBezelCommandBuilder$AutomaticPageLengthType;)V", "GetAppendAutomaticPageLength_Lcom_mivadex_starioextension_IBezelCommandBuilder_AutomaticPageLengthType_Handler:Com.Mivadex.Starioextension.IBezelCommandBuilderInvoker, QuadeLio.Android")]
		void AppendAutomaticPageLength (global::Com.Mivadex.Starioextension.BezelCommandBuilderAutomaticPageLengthType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IBezelCommandBuilder']/method[@name='appendBezelMode' and count(parameter)=1 and parameter[1][@type='com.mivadex.starioextension.IBezelCommandBuilder.Mode']]"
		[global::Android.Runtime.Register ("appendBezelMode", "(Lcom/mivadex/starioextension/IBezelCommandBuilder$Mode;)V", "GetAppendBezelMode_Lcom_mivadex_starioextension_IBezelCommandBuilder_Mode_Handler:Com.Mivadex.Starioextension.IBezelCommandBuilderInvoker, QuadeLio.Android")]
		void AppendBezelMode (global::Com.Mivadex.Starioextension.BezelCommandBuilderMode p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivadex.starioextension']/interface[@name='IBezelCommandBuilder']/method[@name='getCommands' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCommands", "()[B", "GetGetCommandsHandler:Com.Mivadex.Starioextension.IBezelCommandBuilderInvoker, QuadeLio.Android")]
		byte[] GetCommands ();

	}
}
