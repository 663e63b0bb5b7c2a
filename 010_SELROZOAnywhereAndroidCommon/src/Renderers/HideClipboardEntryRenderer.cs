/*
 * Renderer for Telerik RadEntry that suppresses the native text-selection menu and long-press on
 * the entry. The native control gets a Callback whose OnCreateActionMode returns false, which
 * stops Android from starting the selection action mode. Long clicks are disabled as well.
 * Callback returns false from every method that returns a result and does nothing on destroy.
 */
using System;
namespace SELROZO.Anywhere.Android.Common.Renderers
{
	using global::Android.Content;
    using Xamarin.Forms.Platform.Android;
    using Telerik.XamarinForms.Input;
    using global::Android.Views;

	public class HideClipboardEntryRenderer : Telerik.XamarinForms.InputRenderer.Android.EntryRenderer
	{
		public HideClipboardEntryRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<RadEntry> e)
		{
			base.OnElementChanged(e);

			if (Control != null)
			{
				Control.CustomSelectionActionModeCallback = new Callback();
				Control.LongClickable = false;
			}
		}
	}

	public class Callback : Java.Lang.Object, ActionMode.ICallback
	{
		public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
		{
			return false;
		}

		public bool OnCreateActionMode(ActionMode mode, IMenu menu)
		{
			// Returning false here cancels the action mode, so no copy, cut or paste items appear.
			return false;
		}

		public void OnDestroyActionMode(ActionMode mode)
		{
		}

		public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
		{
			return false;
		}
	}
}
