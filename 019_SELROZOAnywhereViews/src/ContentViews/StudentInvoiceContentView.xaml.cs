/*
 * A Xamarin.Forms content view exposes two bindable properties: TicketButtonText sets
 * TicketButton's caption and ShowTicketButton sets ButtonStack's visibility. The constructor wires
 * three handlers. When the payment amount entry becomes visible it is focused after a short delay,
 * and when hidden it is unfocused. Focusing it moves the cursor to the end of its text. Clicking
 * the ticket button collapses the invoice expander.
 */
using System;
using System.Threading.Tasks;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
  public partial class StudentInvoiceContentView : ContentView
  {
    /// <summary>
    /// Defaults to an empty string; each change is copied to TicketButton.Text by
    /// OnTicketButtonTextChanged.
    /// </summary>
    public static readonly BindableProperty TicketButtonTextProperty =
      BindableProperty.Create(
        "TicketButtonText",
        typeof(string),
        typeof(StudentInvoiceContentView),
        string.Empty,
        propertyChanged: OnTicketButtonTextChanged);

    public string TicketButtonText
    {
      get
      {
        return (string)GetValue(TicketButtonTextProperty);
      }
      set
      {
        SetValue(TicketButtonTextProperty, value);
      }
    }

    /// <summary>
    /// Defaults to false, so ButtonStack stays hidden until this is set.
    /// </summary>
    public static readonly BindableProperty ShowTicketButtonProperty =
	    BindableProperty.Create(
        "ShowTicketButton",
        typeof(bool),
        typeof(StudentInvoiceContentView),
        false,
        propertyChanged: OnShowTicketButtonChanged);

    public bool ShowTicketButton
    {
      get
      {
        return (bool)GetValue(ShowTicketButtonProperty);
      }
      set
      {
        SetValue(ShowTicketButtonProperty, value);
      }
    }

    public StudentInvoiceContentView ()
		{
      InitializeComponent ();

      PaymentAmountPickerEntry.PropertyChanged += async (sender, e) =>
      {
        // Only visibility changes are handled; other property changes on the entry are ignored.
        if (e.PropertyName == RadEntry.IsVisibleProperty.PropertyName)
        {
          if (sender is RadEntry entry)
          {
            if (entry.IsVisible)
            {
              // Focus is requested 100 ms after the entry becomes visible rather than at once.
              await Task.Delay(100);
              PaymentAmountPickerEntry.Focus();
            }
            else
            {
              PaymentAmountPickerEntry.Unfocus();
            }
          }
        }
      };

      TicketButton.Clicked += async (s, e) =>
      {
        // The click only collapses the invoice expander.
        InvoiceRadExpander.IsExpanded = false;
      };

      PaymentAmountPickerEntry.Focused += async (s, e) =>
      {
        await Task.Delay(100);
        // Places the cursor after the last character, so text "25.00" gives position 5 and null
        // text gives 0.
        PaymentAmountPickerEntry.CursorPosition = ((RadEntry)s).Text?.Length ?? 0;
      };
    }

    protected override void OnParentSet()
    {
      base.OnParentSet();

      // Both bindable values are read here when a parent is set; later changes reach the button
      // and its stack through the property changed callbacks.
      TicketButton.Text = TicketButtonText;
      ButtonStack.IsVisible = ShowTicketButton;
    }

    private static void OnTicketButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
      ((StudentInvoiceContentView)bindable).TicketButton.Text = (string)newValue;
    }

    private static void OnShowTicketButtonChanged(BindableObject bindable, object oldValue, object newValue)
    {
      ((StudentInvoiceContentView)bindable).ButtonStack.IsVisible = (bool)newValue;
    }
	}
}
