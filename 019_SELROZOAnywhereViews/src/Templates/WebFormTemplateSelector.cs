/*
 * Turns each WebForm field into a cell template by switching on its Type, so one list can render a
 * mixed form of text boxes, checkboxes, pickers, dates and labels. Xamarin.Forms calls
 * OnSelectTemplate for each bound item, and the switch ties each WebFormType value to a template
 * property. Several types share one template. Unlisted types fall back to the blank cell, and
 * items that are not WebForm objects get null.
 */
using Xamarin.Forms;

using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Views.Templates
{
	public class WebFormTemplateSelector : DataTemplateSelector
	{
		public DataTemplate BlankCellProperty 				{ get; set; }

		public DataTemplate CheckBoxCellProperty 			{ get; set; }

		public DataTemplate CheckBoxLeftCellProperty 		{ get; set; }

		public DataTemplate LeftCheckBoxCellProperty 		{ get; set; }

		public DataTemplate MultCheckBoxCellProperty 		{ get; set; }

		public DataTemplate ComboBoxCellProperty 			{ get; set; }

		public DataTemplate DateCellProperty 				{ get; set; }

		public DataTemplate HtmlCellProperty 				{ get; set; }

		public DataTemplate LabelCellProperty 				{ get; set; }

		public DataTemplate WideLabelCellProperty 			{ get; set; }

		public DataTemplate ListBoxCellProperty 			{ get; set; }

		public DataTemplate MultiListBoxCellProperty 		{ get; set; }

        public DataTemplate NumericCellProperty 			{ get; set; }

		public DataTemplate PhoneCellProperty 				{ get; set; }

		public DataTemplate RadioCellProperty 				{ get; set; }

		public DataTemplate SignatureCellProperty 			{ get; set; }

		public DataTemplate TextAreaCellProperty 			{ get; set; }

		public DataTemplate TextCellProperty 				{ get; set; }

		public DataTemplate ShortTextCellProperty 			{ get; set; }

		public DataTemplate MultiCheckBoxCellProperty		{ get; set; }

		protected override DataTemplate OnSelectTemplate( object item, BindableObject container )
		{
			// The as-cast yields null both for a null item and for an item of another type, so
			// both skip the switch.
			WebForm webForm = item as WebForm;

			if ( webForm != null )
			{
				switch ( webForm.Type )
				{
					case WebFormType.Blank:
						return BlankCellProperty;

					case WebFormType.Checkbox:
						return CheckBoxCellProperty;

					case WebFormType.CheckboxLeft:
						return CheckBoxLeftCellProperty;

					case WebFormType.PopUp:
					case WebFormType.Combo:
						return ComboBoxCellProperty;

					case WebFormType.MultCheckbox:
						return MultiCheckBoxCellProperty;

					case WebFormType.MultListBox:
						return MultiListBoxCellProperty;

					case WebFormType.Date:
						return DateCellProperty;

					case WebFormType.Radio:
						return RadioCellProperty;

					case WebFormType.Html:
						return HtmlCellProperty;

					case WebFormType.Label:
					case WebFormType.Title:
						return LabelCellProperty;

					case WebFormType.Numeric:
						return NumericCellProperty;

					case WebFormType.Phone:
						return PhoneCellProperty;

					case WebFormType.TextArea:
						return TextAreaCellProperty;

					case WebFormType.Text:
					case WebFormType.Password:
						return TextCellProperty;

					// Any WebFormType value not listed above renders as a blank cell.
					default:
						return BlankCellProperty;
				}
			}

			// Non-WebForm items, null included, get no template from this selector.
			return null;
		}
	}
}
