namespace SELROZO.Anywhere.Tests.Jobs;

// Product admin against the back-end stand-in: an admin sets a product's picture from the library
// (Plugin.Media stand-in: the file MEDIA_PHOTO names) and its stock option's barcode, where a barcode that another
// stock option carries is refused, and sets the sort order of a store's category by a drag and clears it. And
// the product page's quantity stepper sets the quantity put in the cart.
public class ProductAdminTests
{
    // The administrator signs in through the back-end and saves the first-run settings: the products show.
    private static HostApp StartAsAdmin(Dictionary<string, string> variables)
    {
        var app = HostApp.Start("Production", variables);
        app.SignInToSettings("admin", "admin123");
        app.ShowUntil("#3 Activities and Trips");
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");
        return app;
    }

    [Fact]
    public void An_admin_sets_the_picture_and_a_barcode_and_a_duplicate_barcode_is_refused()
    {
        var photo = Path.Combine(Path.GetTempPath(), $"product-{Guid.NewGuid():N}.jpg");
        File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4 });
        using var backend = StandInProcess.Backend();
        using var app = StartAsAdmin(new Dictionary<string, string> { ["API_URL"] = backend.Url, ["MEDIA_PHOTO"] = photo });
        app.Send("type searchBar Fries");
        app.ShowUntil("#1 Fries |");
        app.Send("select ProductsList Fries");
        app.ShowUntil("label  StockOptionBarcode: 012345000028");

        app.Send("tap ChoosePictureButton");
        app.WaitFor("action sheet: Product Picture");
        app.Send("answer Library");
        backend.WaitFor("[backend] image of P2: /images/products/P2/");
        Assert.Contains("(8 bytes)", backend.Output);

        // the hot dog's barcode is refused; a new one is saved
        app.Send("tap EditBarcodeButton");
        app.WaitFor("button SaveBarcodeButton");
        app.Send("type BarcodeEntry 012345000011");
        app.Send("tap SaveBarcodeButton");
        app.WaitFor("Barcode 012345000011 is already being used.");
        app.Send("answer OK");
        app.ShowUntil("label  StockOptionBarcode: 012345000028");
        app.Send("tap EditBarcodeButton");
        app.WaitFor("button SaveBarcodeButton");
        app.Send("type BarcodeEntry 012345000999");
        app.Send("tap SaveBarcodeButton");
        var shown = app.ShowUntil("label  StockOptionBarcode: 012345000999");
        Assert.DoesNotContain("button SaveBarcodeButton", shown);
        File.Delete(photo);
    }

    [Fact]
    public void An_admin_drags_a_product_to_set_the_sort_and_clears_it()
    {
        using var backend = StandInProcess.Backend();
        using var app = StartAsAdmin(new Dictionary<string, string> { ["API_URL"] = backend.Url });
        app.Send("select StoreList Concessions");
        app.ShowUntil("#4 Soda | Soda\n  button ClearSortButton");
        app.Send("select CategoryList Food");
        app.ShowUntil("#2 Fries | Fries\n  button ClearSortButton");

        // the sort is saved on the back-end (a refused one puts the product back)
        app.Send("drag ProductsList 2 1");
        app.ShowUntil("#1 Fries | Fries\n      #2 Hot Dog | Hot Dog");
        app.Send("tap ClearSortButton");
        app.WaitFor("Are you sure you want to clear the sort?");
        app.Send("answer Yes");
        app.ShowUntil("#1 Hot Dog | Hot Dog\n      #2 Fries | Fries");
    }

    [Fact]
    public void The_quantity_stepper_sets_the_quantity_that_goes_into_the_cart()
    {
        using var app = HostApp.Start("Demo", new Dictionary<string, string> { ["DEVICE_IDIOM"] = "Phone" });
        app.SignInToSettings("demo", "test12");
        app.SaveSettings();
        app.ShowUntil("button LoadMoreButton");
        app.Send("select RightBarButtons 1");
        app.WaitFor("entry  searchBar");
        app.Send("type searchBar Diet Cola");
        app.ShowUntil("#1 Diet Cola |");
        app.Send("select ProductsList Diet Cola");
        app.ShowUntil("button QuantityIncreaseButton");

        app.Send("select StockOptionPicker Medium ($3.00)");
        app.Send("tap QuantityIncreaseButton");
        app.Send("tap QuantityIncreaseButton");
        app.Send("tap QuantityDecreaseButton");
        app.Send("tap TicketButton");
        app.WaitFor("Successfully Added Diet Cola To Cart.");
        app.ShowUntil("#2 \uF07A | 1");
        app.Send("select RightBarButtons 2");
        Assert.Contains("Diet Cola | $6.00", app.ShowUntil("CartTotal: Total: $6.00"));
    }
}
