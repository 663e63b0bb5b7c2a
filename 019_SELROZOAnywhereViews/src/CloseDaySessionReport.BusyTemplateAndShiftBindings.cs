/*
 * Supplies the close-day session report page with two helpers: factory methods that create
 * bindings to `Shift` properties, and a control template for a busy overlay. The overlay dims the
 * page with a half-transparent black layer and shows a centered frame. Inside the frame are two
 * stacked presenters that show the templated control's `AnimationContent` and `BusyContent`.
 */
using Xamarin.Forms;

using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
	public partial class CloseDaySessionReport : BaseContentPage<CloseDaySessionReportViewModel>
	{
		private static class ShiftBindings
		{
			/// <summary>
			/// Each call returns a new `Binding` whose path is a `Shift` property name, so it
			/// resolves against the `BindingContext` of the element it is set on.
			/// </summary>
			public static Binding Name ()
			{
				return new Binding (nameof (Shift.Name));
			}

			public static Binding StartingDateText ()
			{
				return new Binding (nameof (Shift.StartingDateText));
			}

			public static Binding EndingDateText ()
			{
				return new Binding (nameof (Shift.EndingDateText));
			}

			public static Binding StartingCash ()
			{
				return new Binding (nameof (Shift.StartingCash));
			}

			public static Binding EODStatus ()
			{
				return new Binding (nameof (Shift.EODStatus));
			}

			public static Binding NoteMessage ()
			{
				return new Binding (nameof (Shift.NoteMessage));
			}
		}

		private static ControlTemplate CreateBusyTemplate ()
		{
			return new ControlTemplate (() => {
				var overlay = new Grid ();
				// Added first so it sits beneath the `Frame`, because later `Grid` children draw
				// on top.
				overlay.Children.Add (new BoxView {
					BackgroundColor = Color.Black,
					Opacity = 0.5
				});

				var animationPresenter = new ContentPresenter ();
				// `TemplateBinding` resolves against the control using this template, so that
				// control needs a property named exactly "AnimationContent".
				animationPresenter.SetBinding (ContentPresenter.ContentProperty, new TemplateBinding ("AnimationContent"));

				var busyPresenter = new ContentPresenter {
					HorizontalOptions = LayoutOptions.Center
				};
				busyPresenter.SetBinding (ContentPresenter.ContentProperty, new TemplateBinding ("BusyContent"));

				var panel = new StackLayout ();
				panel.Children.Add (animationPresenter);
				panel.Children.Add (busyPresenter);

				overlay.Children.Add (new Frame {
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center,
					Content = panel
				});
				return overlay;
			});
		}
	}
}
