/*
 * Maps each end-of-day step view model to one of four ordered step templates, choosing by the
 * item's runtime type.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.TemplateSelectors
{
	public class EndOfDayTemplateSelector : DataTemplateSelector
	{
		public DataTemplate StepOne { get; set; }

		public DataTemplate StepTwo { get; set; }

		public DataTemplate StepThree { get; set; }

		public DataTemplate StepFour { get; set; }

		protected override DataTemplate OnSelectTemplate( object item, BindableObject container )
		{
			if ( item is EndOfDaySetupStep )
				return StepOne;

			else if ( item is EndOfDayBlindCountSummaryStep )
				return StepTwo;

			else if ( item is EndOfDayCountStep )
				return StepThree;

			else if ( item is EndOfDaySummaryStep )
				return StepFour;

			// Any other item, including null, falls back to the first step's template.
			return StepOne;
		}
	}
}
