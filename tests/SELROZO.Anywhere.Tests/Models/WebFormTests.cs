using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Tests.Models;

// A product's web-form fields are checked before it goes into the cart (ProductDetailViewModelBase.CheckProductValid
// lists the fields that fail): a required field needs a value, a multi-checkbox its number of choices, a phone ten digits.
public class WebFormTests
{
    [Fact]
    public void A_required_field_needs_a_value()
    {
        var text = new WebForm { Type = WebFormType.Text, IsRequired = true };
        Assert.False(text.IsValid);

        text.DefValue = "PAT";
        Assert.True(text.IsValid);
    }

    [Fact]
    public void A_multi_checkbox_needs_between_its_least_and_most_choices()
    {
        var items = new List<MultiCheckboxItem> { new() { Name = "Yes" }, new() { Name = "No" }, new() { Name = "Maybe" } };
        var form = new WebForm { Type = WebFormType.MultiCheckBox, MinSelections = 1, MaxSelections = 2, MultiCheckboxItems = items };
        Assert.False(form.IsValid);

        items[0].IsChecked = true;
        Assert.True(form.IsValid);

        items[1].IsChecked = true;
        items[2].IsChecked = true;
        Assert.False(form.IsValid);
    }

    [Fact]
    public void A_phone_when_given_needs_ten_digits()
    {
        var phone = new WebForm { Type = WebFormType.Phone, DefValue = string.Empty };
        Assert.True(phone.IsValid);

        phone.DefValue = "555-0123";
        Assert.False(phone.IsValid);

        phone.DefValue = "(555) 555-0123";
        Assert.True(phone.IsValid);
    }
}
