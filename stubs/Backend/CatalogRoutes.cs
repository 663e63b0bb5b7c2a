// Stands in for the real back-end server: stores, product groups, schools, products, stock options, web forms,
// product images, barcodes, product sort order and a student's eligibility for a product.
using System.Runtime.Serialization;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;

namespace Backend
{
    public static class CatalogRoutes
    {
        private const string Api = "/mobilepay/3.0/catalog/";

        public static void Map(WebApplication app, State state)
        {
            app.MapGet(Api + "stores", (HttpContext context) =>
            {
                context.SignedIn(state);
                var stores = Matching(state.Seed.Stores, context, s => s.StoreName);
                return Wire.Json(new GetStoresResponse { Result = 1, Stores = stores.Page(context).Select(ToWire).ToList(), Metadata = Paging(context, stores.Count) });
            });

            app.MapGet(Api + "stores/count", (HttpContext context) =>
            {
                context.SignedIn(state);
                return Wire.Json(new CountResponse { Result = 1, Count = Matching(state.Seed.Stores, context, s => s.StoreName).Count });
            });

            // Groups that have products in the given stores (all groups when no store is given).
            app.MapGet(Api + "productGroups", (HttpContext context) =>
            {
                context.SignedIn(state);
                var stores = context.QueryList("stores");
                var groups = Matching(state.Seed.ProductGroups, context, g => g.ProductGroupName)
                    .Where(g => stores.Count == 0 || state.Seed.Products.Any(p => stores.Contains(p.StoreId) && p.ProductGroups.Contains(g.ProductGroupId)))
                    .ToList();
                return Wire.Json(new GetProductGroupsResponse { Result = 1, ProductGroups = groups.Page(context).ToList(), Metadata = Paging(context, groups.Count) });
            });

            app.MapGet(Api + "productGroups/count", (HttpContext context) =>
            {
                context.SignedIn(state);
                return Wire.Json(new CountResponse { Result = 1, Count = Matching(state.Seed.ProductGroups, context, g => g.ProductGroupName).Count });
            });

            app.MapGet(Api + "schools", (HttpContext context) =>
            {
                context.SignedIn(state);
                var number = context.Query("schoolNumber");
                var schools = Matching(state.Seed.Schools, context, s => s.SchoolName).Where(s => number == null || s.SchoolNumber == number).ToList();
                return Wire.Json(new GetSchoolsResponse { Result = 1, Schools = schools.Page(context).ToList(), Metadata = Paging(context, schools.Count) });
            });

            app.MapGet(Api + "schools/count", (HttpContext context) =>
            {
                context.SignedIn(state);
                return Wire.Json(new CountResponse { Result = 1, Count = Matching(state.Seed.Schools, context, s => s.SchoolName).Count });
            });

            // One route answers both GetCatalogRequest and GetCatalogCountRequest.
            app.MapGet(Api + "products", (HttpContext context) =>
            {
                context.SignedIn(state);
                var products = Catalog(state, context);
                return Wire.Json(new CatalogAnswer
                {
                    Result = 1,
                    Count = products.Count,
                    Catalog = products.Page(context).ToList(),
                    Metadata = Paging(context, products.Count)
                });
            });

            app.MapGet(Api + "products/by-id/{productRef}", (HttpContext context, string productRef) =>
            {
                context.SignedIn(state);
                return Wire.Json(new GetProductResponse { Result = 1, Product = Product(state, productRef) });
            });

            app.MapGet(Api + "products/by-id/{productRef}/stockoptions", (HttpContext context, string productRef) =>
            {
                context.SignedIn(state);
                return Wire.Json(new GetStockOptionsResponse { Result = 1, StockOptions = StockOptions(state, context, productRef) });
            });

            app.MapGet(Api + "products/by-id/{productRef}/stockoptions/count", (HttpContext context, string productRef) =>
            {
                context.SignedIn(state);
                return Wire.Json(new CountResponse { Result = 1, Count = StockOptions(state, context, productRef).Count });
            });

            // One route answers both GetWebFormsRequest and GetWebFormsCountRequest.
            app.MapGet(Api + "products/by-id/{productRef}/webform", (HttpContext context, string productRef) =>
            {
                context.SignedIn(state);
                var forms = Product(state, productRef).WebForms.OrderBy(f => f.Order).ToList();
                return Wire.Json(new WebFormsAnswer { Result = 1, WebFormFields = forms, Count = forms.Count });
            });

            app.MapPost(Api + "products/by-id/{productRef}/image", (HttpContext context, string productRef) =>
            {
                var session = context.SignedIn(state);
                Wire.RequireAdmin(state, session, null, null);
                var product = Product(state, productRef);
                var body = context.Body<UpdateProductImageRequest>();
                if (body.ProductImage == null || body.ProductImage.Length == 0)
                {
                    throw new ApiError(400, "No image was sent.");
                }

                var link = $"/images/products/{product.ProductKey}/{state.NextId()}-{Path.GetFileName(body.FileName ?? "image.jpg")}";
                state.Images[link] = body.ProductImage;
                product.ImageLink = link;
                Console.WriteLine($"[backend] image of {product.ProductKey}: {link} ({body.ProductImage.Length} bytes)");
                return Wire.Json(new UpdateProductImageResponse { Result = 1, ImageLink = link });
            });

            app.MapGet("/images/products/{productRef}/{name}", (HttpContext context) =>
                state.Images.TryGetValue(context.Request.Path.Value, out var image) ? Results.Bytes(image, "image/jpeg") : Results.NotFound());

            // A barcode may stand on one stock option only.
            app.MapPost(Api + "products/by-id/{productRef}/stockoptions/by-id/{stockOptionId}/barcode", (HttpContext context, string productRef, string stockOptionId) =>
            {
                var session = context.SignedIn(state);
                Wire.RequireAdmin(state, session, null, null);
                var product = Product(state, productRef);
                var option = product.StockOptions.FirstOrDefault(o => o.StockOptionID == stockOptionId) ?? throw new ApiError(404, $"Stock option {stockOptionId} not found.");
                var barcode = context.Body<UpdateBarcodeRequest>().Barcode?.Trim();
                if (!string.IsNullOrEmpty(barcode) && state.Seed.Products.SelectMany(p => p.StockOptions).Any(o => o != option && o.Barcode == barcode))
                {
                    throw new ApiError(400, $"The supplied barcode is already assigned to another stock option.");
                }

                option.Barcode = barcode;
                return Wire.Json(new UpdateBarcodeResponse { Result = 1, StockOptions = product.StockOptions });
            });

            app.MapGet(Api + "products/sort", (HttpContext context) =>
            {
                context.SignedIn(state);
                return Wire.Json(state.Sorts.TryGetValue(SortKey(context.Query("storeId"), context.Query("productGroupId")), out var sort) ? sort : new List<MobileProductSort>());
            });

            app.MapPost(Api + "products/sort", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                Wire.RequireAdmin(state, session, null, null);
                var body = context.Body<UpdateProductSortRequest>();
                state.Sorts[SortKey(body.StoreKey, body.ProductGroupKey)] = body.ProductSort.ToList();
                return Wire.Json(new UpdateProductSortResponse { Result = 1 });
            });

            app.MapDelete(Api + "products/sort", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                Wire.RequireAdmin(state, session, null, null);
                state.Sorts.Remove(SortKey(context.Query("storeId"), context.Query("productGroupId")));
                return Wire.Json(new UpdateProductSortResponse { Result = 1 });
            });

            app.MapPost(Api + "products/{productKey}/student/by-key/{studentKey}/productstudentdata", (HttpContext context, string productKey, string studentKey) =>
            {
                context.SignedIn(state);
                var cart = context.Body<GetProductStudentDataResquest>().StoreItems ?? Enumerable.Empty<MobileStoreItem>();
                return Wire.Json(Eligibility(state, Product(state, productKey), state.FindStudent(studentKey) ?? throw new ApiError(404, "Student not found."), cart));
            });
        }

        /// <summary>
        /// Whether the student may buy the product: grade and school must fit the product, a required product must
        /// have been bought, an outstanding invoice blocks products that say so, and the purchase limit counts paid
        /// and carted quantities.
        /// </summary>
        public static MobileProductStudent Eligibility(State state, SeedProduct product, MobileStudent student, IEnumerable<MobileStoreItem> cart)
        {
            var bought = Bought(state, student.StudentKey);
            var errors = new List<string>();
            if ((product.AttachedGrades?.Count > 0 && !product.AttachedGrades.Contains(student.Grade))
                || (product.AttachedSchoolKeys?.Count > 0 && !product.AttachedSchoolKeys.Contains(student.SchoolSID)))
            {
                errors.Add("noteligible");
            }

            if (!string.IsNullOrEmpty(product.RequiredProductRef) && !bought.Any(l => l.Product.ProductKey == product.RequiredProductRef)
                && !cart.Any(i => i.ProductKey == product.RequiredProductRef && i.StudentKey == student.StudentKey))
            {
                errors.Add("requiredproductnotpurchased");
            }

            if (product.RestrictOnInvoiceDue && state.Seed.Invoices.Any(i => i.StudentKey == student.StudentKey && state.AmountDue(i) > 0))
            {
                errors.Add("restrictoninvoicedue");
            }

            var left = 0;
            if (product.PurchaseLimit > 0)
            {
                left = product.PurchaseLimit
                    - bought.Where(l => l.Product == product).Sum(l => l.Quantity)
                    - cart.Where(i => i.ProductKey == product.ProductKey && i.StudentKey == student.StudentKey).Sum(i => i.Quantity);
                if (left <= 0)
                {
                    left = 0;
                    errors.Add("purchaselimitreached");
                }
            }

            return new MobileProductStudent
            {
                StudentNumber = student.StudentNumber,
                CanStudentPurchase = errors.Count == 0,
                ErrorMessages = errors.Count == 0 ? null : errors.ToArray(),
                QuantityAvailableToStudent = left,
                StockOptions = product.StockOptions.Select(o => new MobileStockOptionModel { StockOptionID = o.StockOptionID, StockOptionPrice = o.Price }).ToList()
            };
        }

        /// <summary>Product lines paid for the student and not refunded.</summary>
        public static IEnumerable<Line> Bought(State state, string studentKey) =>
            state.Payments.Where(p => p.Wire.TxnType == "sale").SelectMany(p => p.Lines)
                .Where(l => l.Kind == "product" && !l.Refunded && l.Student?.StudentKey == studentKey);

        public static SeedProduct Product(State state, string productRef) =>
            state.FindProduct(productRef) ?? throw new ApiError(404, $"Product {productRef} not found.");

        private static List<MobileStockOption> StockOptions(State state, HttpContext context, string productRef)
        {
            var text = context.Query("searchText");
            return Product(state, productRef).StockOptions
                .Where(o => text == null || (o.Name ?? string.Empty).Contains(text, StringComparison.OrdinalIgnoreCase) || (o.Title ?? string.Empty).Contains(text, StringComparison.OrdinalIgnoreCase))
                .OrderBy(o => o.SortOrder)
                .ToList();
        }

        private static List<MobileProductSummary> Catalog(State state, HttpContext context)
        {
            var stores = context.QueryList("stores");
            var schools = context.QueryList("schools");
            var grades = context.QueryList("grades");
            var groups = context.QueryList("productGroups");
            var barcode = context.Query("barcode");
            var text = context.Query("searchText");
            var districtWide = context.QueryBool("districtWide");
            state.Sorts.TryGetValue(SortKey(stores.Count == 1 ? stores[0] : null, groups.Count == 1 ? groups[0] : null), out var sort);

            return state.Seed.Products
                .Where(p => p.Status != "inactive")
                .Where(p => districtWide ? p.DistrictWide : stores.Count == 0 || stores.Contains(p.StoreId))
                .Where(p => schools.Count == 0 || p.AttachedSchoolKeys == null || p.AttachedSchoolKeys.Count == 0 || p.AttachedSchoolKeys.Intersect(schools).Any())
                .Where(p => grades.Count == 0 || p.AttachedGrades == null || p.AttachedGrades.Count == 0 || p.AttachedGrades.Intersect(grades).Any())
                .Where(p => groups.Count == 0 || p.ProductGroups.Intersect(groups).Any())
                .Where(p => barcode == null || p.StockOptions.Any(o => o.Barcode == barcode.Trim()))
                .Where(p => text == null || (p.Name ?? string.Empty).Contains(text.Trim(), StringComparison.OrdinalIgnoreCase) || (p.ProductId ?? string.Empty) == text.Trim())
                .Select((p, index) => new MobileProductSummary
                {
                    ClientKey = state.Seed.District.DistrictSID,
                    ProductKey = p.ProductKey,
                    ProductId = p.ProductId,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    ImageLink = p.ImageLink,
                    ProductGroups = p.ProductGroups,
                    FeaturedItem = p.Featured,
                    DistrictWide = p.DistrictWide,
                    SortOrder = sort?.FirstOrDefault(s => s.ProductKey == p.ProductKey)?.SortOrder ?? 1000 + index,
                    Schools = p.AttachedSchoolKeys ?? new List<string>(),
                    Grades = p.AttachedGrades ?? new List<string>(),
                    Homerooms = p.AttachedHomerooms ?? new List<string>(),
                    StockOptions = p.StockOptions
                })
                .OrderBy(p => p.SortOrder)
                .ToList();
        }

        private static List<T> Matching<T>(IEnumerable<T> items, HttpContext context, Func<T, string> name)
        {
            var text = context.Query("searchText");
            return items.Where(i => text == null || (name(i) ?? string.Empty).Contains(text.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static MobileStore ToWire(SeedStore store) =>
            new MobileStore { StoreId = store.StoreId, StoreName = store.StoreName, SalesTax = store.SalesTax, SalesTaxType = store.SalesTaxType };

        public static MobileMetadata Paging(HttpContext context, int total) =>
            new MobileMetadata { Page = context.QueryInt("page", 1), Total = total, Prev = string.Empty, Next = string.Empty, Self = string.Empty };

        private static string SortKey(string storeId, string productGroupId) => $"{storeId}|{productGroupId}";

        [DataContract]
        private class CatalogAnswer : GetCatalogResponse
        {
            [DataMember] public int Count { get; set; }
        }

        private class WebFormsAnswer : GetWebFormsResponse
        {
            public int Count { get; set; }
        }
    }
}
