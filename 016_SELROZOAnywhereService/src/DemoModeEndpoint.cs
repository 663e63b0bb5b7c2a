/*
 * Stands in for the live service in demo mode by answering every IEndpoint call locally, from
 * canned DemoData collections or fixed objects. Many calls pass through SimulateEndpoint, which
 * blocks the calling thread for a default 1000 ms before building the result, so a method that
 * calls another wrapped method waits once per nested call. Login stores a role in _role, and
 * GetUserDetails reads it later, so a login must come first for the admin profile to appear.
 * Catalog, product, stock option and web form lookups chain through GetCatalog and GetProduct.
 * Checkout preview and checkout total the invoice, product and meal amounts that
 * FundingDetailsHelpers splits out of a ticket list. Shift methods read and write shift logs
 * through ShiftLogHelper and a DbContext repository instead of DemoData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.Helpers;
using SELROZO.Anywhere.Service.ResponseModels;
using Xamarin.Forms.Internals;
using TinyIoC;

namespace SELROZO.Anywhere.Service
{
    /// <summary>
    /// Implements IEndpoint with local, in-process behaviour: no network call is made, and results
    /// are fixed values, DemoData contents, or simple rules over the arguments.
    /// </summary>
    public class DemoModeEndpoint : IEndpoint
    {
        private Random _random = new Random();
        /// <summary>
        /// Role chosen by the last Login call, either "clientadmin" or "storeclerk". It is null
        /// until the first Login, which makes GetUserDetails return the store clerk profile.
        /// </summary>
        private string _role;

        /// <summary>
        /// Resolves the shared IAppSession from the TinyIoC container. When none is registered,
        /// each read of this property builds a new AppSession, so a value set through one read is
        /// not seen through the next.
        /// </summary>
        private IAppSession Session
        {
            get
            {
                if (!TinyIoCContainer.Current.TryResolve<IAppSession>(out var session))
                {
                    IAppSession mobileSession = new AppSession();
                    return mobileSession;
                }

                return session;
            }
        }

        /// <summary>
        /// Identifies this endpoint as demo mode; Checkout also stamps this value onto the response
        /// containers it builds.
        /// </summary>
        public EndpointType EndpointType => EndpointType.DemoMode;

        /// <summary>
        /// Decides the login outcome from the user name alone once the password equals the single
        /// demo password. Any other password gives InvalidLogin, whatever the user name. The whole
        /// body runs inside SimulateEndpoint, so each login takes about a second.
        /// </summary>
        public MobileLogin Login(string userName, string password)
        {
            return SimulateEndpoint(() =>
            {
                if (password != "test12")
                {
                    return new MobileLogin
                    {
                        LoginStatus = LoginStatus.InvalidLogin
                    };
                }

                // The admin names are matched case-sensitively against this array, while the later
                // checks lower-case the name first. For example "DA" misses this array, fails the
                // two ToLower checks and ends as a store clerk.
                if (new[] { "oneda", "da", "daone", "sa", "saone" }.Contains(userName))
                {
                    _role = "clientadmin";
                    return new MobileLogin
                    {
                        UserKey = "asdfdhfw3fsd43dgwv",
                        Token = Guid.NewGuid().ToString(),
                        SecurityRole = "clientadmin",
                        LoginStatus = LoginStatus.Success
                    };
                }
                // The MFA demo user gets contact details for the verification screen, and MFA is
                // required whenever the session holds no MFA key.
                if (userName.ToLower() == "demomfa")
                {
                    var details = new VerificationDetails
                    {
                        Email = "demomfa@demo.example",
                        PhoneNumber = "555 010 0100"
                    };
                    // The key is cleared just before it is read below, so with a registered
                    // session this user gets MfaRequired and must go through SendMfaCode and
                    // VerifyMfaCode.
                    Session.MfaSessionKey = string.Empty;
                    _role = "storeclerk";
                    return new MobileLogin
                    {
                        UserKey = "asdfdhfw3fsd43dgwv",
                        Token = Guid.NewGuid().ToString(),
                        SecurityRole = "storeclerk",
                        LoginStatus = string.IsNullOrEmpty(Session.MfaSessionKey) ? LoginStatus.MfaRequired : LoginStatus.Success,
                        UserDetails = details
                    };
                }
                if (userName.ToLower() == "demo_au")
                {
                    var details = new VerificationDetails
                    {
                        Email = "demo_au@demo.example",
                    };
                    _role = "storeclerk";
                    return new MobileLogin
                    {
                        UserKey = "asdfdhfw3fsd43dgwv",
                        Token = Guid.NewGuid().ToString(),
                        SecurityRole = "storeclerk",
                        LoginStatus = LoginStatus.Success,
                    };
                }

                // Every other user name, including unknown ones, logs in successfully as a store
                // clerk.
                _role = "storeclerk";
                return new MobileLogin
                {
                    UserKey = "asdfdhfw3fsd43dgwv",
                    Token = Guid.NewGuid().ToString(),
                    SecurityRole = "storeclerk",
                    LoginStatus = LoginStatus.Success
                };
            });
        }

        /// <summary>
        /// Supplies the demo password, so any user name reaches the role rules in Login without a
        /// password check.
        /// </summary>
        public MobileLogin Login(string userName)
        {
            return Login(userName, "test12");
        }

        /// <summary>
        /// Ignores the stored session token and MFA session key. A remembered login therefore
        /// behaves like a fresh Login with the demo password, including MfaRequired for the MFA
        /// demo user.
        /// </summary>
        public MobileLogin LoginRememberMe(string sessionToken, string userName, string mfaSessionKey)
        {
            return Login(userName);
        }

        /// <summary>
        /// Only the user name "idpuser", in any letter case, has identity providers, taken from
        /// DemoData. Any other name gets an empty list, which lets the caller fall back to password
        /// login.
        /// </summary>
        public IEnumerable<MobileIdentityProvider> GetIdentityProviders(string username)
        {
            return SimulateEndpoint(() =>
            {
                if (username.ToLower() == "idpuser")
                {
                    return DemoData.IdentityProviders;
                }
                return new List<MobileIdentityProvider>();
            });
        }

        /// <summary>
        /// Always reports that a code was sent, with the fixed request id "success", whatever the
        /// user, channel or device.
        /// </summary>
        public MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription)
        {
            return SimulateEndpoint(() =>
            {
                return new MfaResponse
                {
                    Result = "success",
                    RequestId = "success"
                };
            });
        }

        /// <summary>
        /// Accepts only the one fixed code compared below. A successful result carries a new
        /// security token and a new MFA session key. A failed result still carries a token but
        /// leaves MfaSessionKey unset, with Result marking it InvalidLogin.
        /// </summary>
        public LoginModel VerifyMfaCode(string username, string password, string requestId, string mfaCode, bool rememberMe)
        {
            return SimulateEndpoint(() =>
            {
                if (mfaCode == "123456")
                {
                    return new LoginModel
                    {
                        Result = LoginStatus.Success,
                        SecurityToken = Guid.NewGuid().ToString(),
                        EmailAddress = "storeclerk@demo.example",
                        MfaSessionKey = Guid.NewGuid().ToString()
                    };
                }

                return new LoginModel
                {
                    Result = LoginStatus.InvalidLogin,
                    SecurityToken = Guid.NewGuid().ToString(),
                    EmailAddress = "storeclerk@demo.example"
                };
            });
        }

        /// <summary>
        /// Logs out by calling DemoData.Reset, with no simulated delay.
        /// </summary>
        public void Logout()
        {
            DemoData.Reset();
        }

        public MobileDistrict GetDistrict()
        {
            return SimulateEndpoint(() => DemoData.District);
        }

        /// <summary>
        /// Finds invoices by the student's display name rather than by key: the student's FirstName
        /// and LastName are joined with one space and compared with each invoice item's
        /// StudentName. For example "Ann" and "Lee" match items named "Ann Lee". An unknown
        /// studentId leaves student null, and building the name then throws.
        /// </summary>
        public IEnumerable<MobileMultiLineInvoice> GetStudentInvoices(string studentId)
        {
            return SimulateEndpoint(() =>
                                    {
                                        var student = DemoData.Students.FirstOrDefault(s => s.StudentKey == studentId);
                                        var studentName = student.FirstName + " " + student.LastName;

                                        return DemoData.Invoices.Where(i => i.InvoiceItemDetails.Any(ii => ii.StudentName == studentName));
                                    });
        }

        /// <summary>
        /// Searches the demo students. An empty or missing search text returns an empty list. A
        /// search with no matches returns the whole candidate set instead of nothing.
        /// </summary>
        public IEnumerable<MobileStudent> GetStudents(string searchText,
                                                      bool hasInvoicesOnly,
                                                      bool activeStudentsOnly,
                                                      bool showMealsOnly,
                                                      string productKey = null,
                                                      string schoolNumber = null)
        {
            return SimulateEndpoint(() =>
                                    {
                                        // Double quotes are removed before matching, so a search
                                        // for "\"Lee\"" looks for Lee. A null search text becomes
                                        // an empty string.
                                        searchText = searchText?.Replace("\"", "") ?? string.Empty;
                                        IEnumerable<MobileStudent> students = null;
                                        if (hasInvoicesOnly)
                                        {
                                            students = DemoData.Students.Where(s => s.HasInvoices);
                                        }
                                        else
                                        {
                                            students = DemoData.Students;
                                        }

                                        if (!string.IsNullOrEmpty(searchText))
                                        {
                                            // First and last names match case-insensitively on a
                                            // substring, while StudentNumber uses a case-sensitive
                                            // substring match. The query is lazy and is enumerated
                                            // once by Count and again by the caller.
                                            var searchResult = students.Where(s => s.FirstName.ToLower().Contains(searchText.ToLower()) ||
                                                                                   s.LastName.ToLower().Contains(searchText.ToLower()) ||
                                                                                   s.StudentNumber.Contains(searchText));
                                            // Falls back to the unfiltered candidates when nothing
                                            // matched, so the caller always gets something to show
                                            // for a non-empty search.
                                            if (searchResult.Count() > 0) return searchResult;
                                            return students;
                                        }

                                        return new List<MobileStudent>();
                                    });
        }

        /// <summary>
        /// Returns null when no demo student has the key.
        /// </summary>
        public MobileStudent GetStudentByStudentKey(string studentKey)
        {
            return SimulateEndpoint(() => DemoData.Students.Where(x => x.StudentKey == studentKey).FirstOrDefault());
        }

        /// <summary>
        /// Requests page 1 with 10000 rows, but GetPagedStores returns every demo store either way.
        /// </summary>
        public IEnumerable<MobileStore> GetStores(string searchText)
        {
            return GetPagedStores(searchText, 1, 10000);
        }

        /// <summary>
        /// Search text, page and row count are not applied; each call returns the full
        /// DemoData.Stores collection after the delay.
        /// </summary>
        public IEnumerable<MobileStore> GetPagedStores(string searchText, int page, int rowCount)
        {
            return SimulateEndpoint(() => DemoData.Stores);
        }

        /// <summary>
        /// Counts all demo stores regardless of the search text, which matches what GetPagedStores
        /// returns.
        /// </summary>
        public int GetStoreCount(string searchText)
        {
            return SimulateEndpoint(() => DemoData.Stores.Count);
        }

        /// <summary>
        /// Paging is not applied; only a case-insensitive substring match on ProductGroupName
        /// narrows the groups. With no search text, the DemoData collection itself is returned.
        /// </summary>
        public IEnumerable<MobileProductGroup> GetProductGroups(string searchText, int page, int rowCount, bool invalidateCache = false)
        {
            return SimulateEndpoint(() =>
            {
                var productGroups = DemoData.ProductGroups;
                if (!string.IsNullOrEmpty(searchText))
                {
                    return productGroups.Where(x => x.ProductGroupName.ToLower().Contains(searchText.ToLower()));
                }

                return productGroups;
            });
        }

        /// <summary>
        /// Narrows product groups first by name and then by store. Each filter is materialised with
        /// ToList, so later filters work on the already narrowed list.
        /// </summary>
        public IEnumerable<MobileProductGroup> GetProductGroups(string searchText,
                                                                IList<string> storeIds = null,
                                                                bool invalidateCache = false)
        {
            return SimulateEndpoint(() =>
            {
                var productGroups = DemoData.ProductGroups;
                var summaries = DemoData.ProductSummaries;
                var products = DemoData.Products;
                if (!string.IsNullOrEmpty(searchText))
                {
                    productGroups = productGroups.Where(x => x.ProductGroupName.ToLower().Contains(searchText.ToLower())).ToList();
                }

                // Store filtering goes through three hops. It collects the keys of products sold
                // in the given stores, finds the product summaries with those keys, gathers the
                // group ids those summaries belong to, and keeps the groups whose id is among
                // them. For example, a store selling only product P whose summary lists groups G1
                // and G2 keeps just G1 and G2.
                if (storeIds != null && storeIds.Count > 0)
                {
                    var productKeys = products.Where(x => storeIds.Contains(x.StoreId))
                                              .Select(x => x.ProductKey)
                                              .Distinct();
                    var summaryGroups = summaries.Where(x => productKeys.Contains(x.ProductKey))
                                                 .SelectMany(x => x.ProductGroups)
                                                 .Distinct();

                    productGroups = productGroups.Where(x => summaryGroups.Contains(x.ProductGroupId)).ToList();
                }

                return productGroups;
            });
        }

        /// <summary>
        /// Page and row count are not applied; this forwards to the store-aware overload and
        /// returns all matching groups.
        /// </summary>
        public IEnumerable<MobileProductGroup> GetPagedProductGroups(string searchText,
                                                                     int page,
                                                                     int rowCount,
                                                                     IList<string> storeIds = null,
                                                                     bool invalidateCache = false)
        {
            return GetProductGroups(searchText, storeIds, invalidateCache);
        }

        /// <summary>
        /// Counts through the paged name-only overload, which runs its own SimulateEndpoint inside
        /// this one, so a count takes about two seconds.
        /// </summary>
        public int GetProductGroupCount(string searchText, int page, int rowCount)
        {
            return SimulateEndpoint(() =>
            {
                var productGroups = GetProductGroups(searchText, page, rowCount, true);

                return productGroups.Count();
            });
        }

        /// <summary>
        /// Accepts an image upload without storing it and returns an empty string after the delay.
        /// </summary>
        public string UpdateProductImage(string productRef, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage)
        {
            return SimulateEndpoint(() => { return string.Empty; });
        }

        /// <summary>
        /// Loads the product's stock options through GetStockOptions and sets the barcode on the
        /// one whose StockOptionID matches. That nests three delays: this call, GetStockOptions and
        /// GetProduct. An unknown stock option id makes the lookup return null, and the assignment
        /// then throws.
        /// </summary>
        public IEnumerable<MobileStockOption> UpdateBarcode(string productRef, string stockOptionId, string barcode)
        {
            return SimulateEndpoint(() =>
            {
                var stockOptions = GetStockOptions(productRef);
                var stockOption = stockOptions.FirstOrDefault(x => x.StockOptionID == stockOptionId);
                stockOption.Barcode = barcode;

                return stockOptions;
            });
        }

        /// <summary>
        /// Reports success without storing the new order; GetProductSort keeps returning the
        /// DemoData sort values.
        /// </summary>
        public bool UpdateProductSort(IList<MobileProductSort> products, string storeKey, string categoryId)
        {
            return SimulateEndpoint(() => { return true; });
        }

        public bool RecordOpenCashDrawer(string storeKey, string paymentMethodId, string providerId)
        {
            return SimulateEndpoint(() => true);
        }
        /// <summary>
        /// Store and category are not applied; every product summary is projected to its key and
        /// SortOrder.
        /// </summary>
        public IEnumerable<MobileProductSort> GetProductSort(string storeKey, string categoryId)
        {
            return SimulateEndpoint(() =>
            {
                return DemoData.ProductSummaries.Select(x => new MobileProductSort
                {
                    ProductKey = x.ProductKey,
                    SortOrder = x.SortOrder
                });
            });
        }


        /// <summary>
        /// Reports success without changing any stored sort order.
        /// </summary>
        public bool ClearProductSort(string storeKey, string categoryId)
        {
            return SimulateEndpoint(() => { return true; });
        }

        /// <summary>
        /// Passes page 1 and 10000 rows, which GetPagedSchools does not apply.
        /// </summary>
        public IEnumerable<MobileSchool> GetSchools(string searchText)
        {
            return GetPagedSchools(searchText, 1, 10000);
        }

        /// <summary>
        /// Matches schools on SchoolName or SchoolID, case-insensitively and by substring. An empty
        /// search returns every school. Page and row count are not applied.
        /// </summary>
        public IEnumerable<MobileSchool> GetPagedSchools(string searchText, int page, int rowCount)
        {
            return SimulateEndpoint(() =>
            {
                var schools = DemoData.Schools;
                if (string.IsNullOrEmpty(searchText))
                {
                    return schools;
                }
                
                var schoolMatchesName = schools.Where(x => x.SchoolName.ToLower().Contains(searchText.ToLower()));
                var schoolMatchesNumber = schools.Where(x => x.SchoolID.ToLower().Contains(searchText.ToLower()));
                
                // When at least one name matches, the result is the name matches followed by the
                // ID matches not already in that list. For example, "12" matching "School 12" by
                // name and that school plus "S120" by ID gives "School 12" and then "S120". When
                // no name matches, the ID matches are returned.
                if (schoolMatchesName.Count() > 0)
                {
                    var mergedMatches = schoolMatchesName.ToList();
                    mergedMatches.AddRange(schoolMatchesNumber.Except(schoolMatchesName));
                    return mergedMatches;
                }
                else
                {
                    schoolMatchesNumber.ToList().AddRange(schoolMatchesName.Except(schoolMatchesNumber));
                    return schoolMatchesNumber;
                }
            });
        }

        /// <summary>
        /// Counts through GetPagedSchools, whose own SimulateEndpoint nests inside this one, so the
        /// count takes about two seconds. The page argument 0 has no effect because paging is not
        /// applied.
        /// </summary>
        public int GetSchoolCount(string searchText)
        {
            return SimulateEndpoint(() =>
            {
                var schools = GetPagedSchools(searchText, 0, 10000);

                return schools.Count();
            });
        }

        /// <summary>
        /// Builds one catalog page from the product summaries by applying each supplied filter in
        /// turn, counting the survivors and then sorting and paging them. Every filter stays a lazy
        /// LINQ query, so nothing is evaluated until Count or the caller's enumeration.
        /// </summary>
        public MobileCatalog GetCatalog(string searchText = null,
                                        string barcode = null,
                                        int page = 1,
                                        int rowCount = 10000,
                                        bool districtWide = false,
                                        IList<string> storeIds = null,
                                        IList<string> schoolIds = null,
                                        IList<string> grades = null,
                                        IList<string> homeRooms = null,
                                        IList<string> productGroups = null,
                                        bool invalidateCache = false,
                                        bool invalidateApiCache = false)
        {
            return SimulateEndpoint(() =>
            {
                var products = DemoData.ProductSummaries;
                var productList = DemoData.Products;
                if (!string.IsNullOrEmpty(searchText))
                {
                    // The search text is lower-cased and trimmed, then matched as a substring of
                    // either the product name or the product key.
                    products = products.Where(x => x.ProductName.ToLower().Contains(searchText.ToLower().Trim()) ||
                                                   x.ProductKey.ToLower().Contains(searchText.ToLower().Trim()));
                }

                if (!string.IsNullOrEmpty(barcode))
                {
                    // A product passes the barcode filter when any of its stock options has the
                    // same barcode, compared after lower-casing and trimming both sides. Products
                    // with no stock options, or options without barcodes, are excluded.
                    products = products.Where(x => x.StockOptions?.Any(s => s.Barcode?.ToLower().Trim() == barcode.ToLower().Trim()) ?? false);
                }

                // A district-wide request takes precedence: the store list is then ignored and
                // only products flagged DistrictWide remain.
                if (districtWide)
                {
                    products = products.Where(x => x.DistrictWide);
                }
                else if (storeIds != null && storeIds.Count > 0)
                {
                    // Store filtering keeps summaries whose ProductKey belongs to a product sold
                    // in one of the given stores, resolved through DemoData.Products because the
                    // summaries carry no store id here.
                    var productKeys = productList.Where(x => storeIds.Contains(x.StoreId))
                                                 .Select(x => x.ProductKey)
                                                 .Distinct();

                    products = products.Where(x => productKeys.Contains(x.ProductKey)).Distinct();
                }

                // School, grade, homeroom and product group filters each keep a product that
                // shares at least one value with the requested list. Listing two grades therefore
                // widens the match rather than requiring both.
                if (schoolIds != null && schoolIds.Count > 0)
                {
                    products = products.Where(x => x.Schools.Intersect(schoolIds).Any());
                }

                if (grades != null && grades.Count > 0)
                {
                    products = products.Where(x => x.Grades.Intersect(grades).Any());
                }

                if (homeRooms != null && homeRooms.Count > 0)
                {
                    products = products.Where(x => x.Homerooms.Intersect(homeRooms).Any());
                }

                if (productGroups != null && productGroups.Count > 0)
                {
                    products = products.Where(x => x.ProductGroups.Intersect(productGroups).Any());
                }

                // Total is counted before paging, so the metadata reports every match while
                // Products holds only the requested page.
                var totalCount = products.Count();
                // Featured items come first, because true sorts after false and the order is
                // descending, then SortOrder ascending. The number skipped is |page − 1| ×
                // rowCount: page 1 skips 0 and page 3 with 20 rows skips 40. Page 0 also skips one
                // page, the same as page 2.
                products = products.OrderByDescending(x => x.FeaturedItem)
                                               .ThenBy(x => x.SortOrder)
                                               .Skip(Math.Abs(page - 1) * rowCount)
                                               .Take(rowCount);

                // The navigation links are left empty, so callers page by number and Total rather
                // than by following links.
                return new MobileCatalog
                {
                    Products = products,
                    Metadata = new MobileMetadata
                    {
                        Next = string.Empty,
                        Prev = string.Empty,
                        Self = string.Empty,
                        Total = totalCount,
                        Page = page
                    }
                };
            });
        }

        /// <summary>
        /// Counts by asking GetCatalog for page 1 with 10000 rows and counting that page. The
        /// result equals the catalog Total up to 10000 matches and stops there. A null catalog or
        /// product list yields 0.
        /// </summary>
        public int GetProductCount(string searchText,
                                   bool districtWide = false,
                                   string barcode = null,
                                   IList<string> storeIds = null,
                                   IList<string> schoolIds = null,
                                   IList<string> grades = null,
                                   IList<string> homeRooms = null,
                                   IList<string> productGroups = null)
        {
            var catalog = GetCatalog(searchText,
                                     barcode: barcode,
                                     page: 1,
                                     rowCount: 10000,
                                     districtWide: districtWide,
                                     storeIds: storeIds,
                                     schoolIds: schoolIds,
                                     grades: grades,
                                     homeRooms: homeRooms,
                                     productGroups: productGroups);

            return catalog?.Products?.Count() ?? 0;
        }

        /// <summary>
        /// Resolves a product summary and expands it through DemoData.GetProduct. It returns null
        /// when no summary matches.
        /// </summary>
        public MobileProduct GetProduct(string productKey, bool invalidateCache = false)
        {
            return SimulateEndpoint(() =>
            {
                var mobileProductSummary = new MobileProductSummary();
                // This one demo value is looked up by ProductName instead of ProductKey, so
                // callers may pass that display name as the key.
                if (productKey == "Demo Product 3")
                {
                    mobileProductSummary = DemoData.ProductSummaries.FirstOrDefault(x => x.ProductName == productKey);
                }
                else
                {
                    mobileProductSummary = DemoData.ProductSummaries.FirstOrDefault(x => x.ProductKey == productKey);
                }

                if (mobileProductSummary != null)
                {
                    return DemoData.GetProduct(mobileProductSummary);
                }
                else
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// Student and search text are not applied. This reads StockOptions from GetProduct, so an
        /// unknown product reference makes the property access throw, and the call waits for two
        /// nested delays.
        /// </summary>
        public IEnumerable<MobileStockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null)
        {
            return SimulateEndpoint(() => GetProduct(productRef).StockOptions);
        }

        public int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null)
        {
            // Enumerates the full stock option list to count it, which costs the same delays as
            // GetStockOptions.
            return GetStockOptions(productRef, studentId, searchText).Count();
        }

        /// <summary>
        /// Not wrapped itself; the delay comes from GetProduct. An unknown product reference throws
        /// when WebForms is read from the null product.
        /// </summary>
        public IEnumerable<MobileWebForm> GetWebForms(string productRef)
        {
            return GetProduct(productRef).WebForms;
        }

        public int GetWebFormCount(string productRef)
        {
            return GetWebForms(productRef).Count();
        }

        /// <summary>
        /// Pairs each web form field of the product with the submitted value for its FormFieldKey,
        /// producing one entry per form field in form order.
        /// </summary>
        public List<MobileWebFormValues> GetWebFormValues(Dictionary<string, string> formFields, string productRef)
        {
            List<MobileWebFormValues> values = new List<MobileWebFormValues>();
           
           foreach(var form in GetWebForms(productRef))
            {
                // When the key is absent, FirstOrDefault yields a default key/value pair whose
                // Value is null, so ?? turns it into an empty string. A null formFields dictionary
                // gives empty strings the same way.
                var fieldValue = formFields?.FirstOrDefault(x => x.Key == form.FormFieldKey).Value ?? string.Empty;
                values.Add(new MobileWebFormValues()
                {
                    Id = form.FormFieldId,
                    Label = form.Label,
                    DisplayResponse = form.DisplayResponse,
                    Value = fieldValue
                });

            }
            return values;
        }

        /// <summary>
        /// Splits the ticket list into invoice amounts per student key, product line items and meal
        /// amounts per student key, then prices them with the overload below.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList,
                                                     MobilePaymentDetails mobilePaymentDetails,
                                                     string cartId = null,
                                                     string promoCodeId = null)
        {
            (Dictionary<string, decimal> invoicePayments,
            IEnumerable<MobileStoreItem> productPayments,
            Dictionary<string, decimal> mealPayments) = FundingDetailsHelpers.GetFundingDetails(ticketList);
            return CheckoutPreview(invoicePayments, productPayments, mealPayments, mobilePaymentDetails, cartId, promoCodeId);
        }

        /// <summary>
        /// Prices a prospective order without the simulated delay and without storing anything. A
        /// cart id short-circuits to a random subtotal. Otherwise the code applies an optional
        /// promo code to product prices, sums the three kinds of funding and wraps them in a single
        /// order.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(Dictionary<string, decimal> invoicePayments,
                                                     IEnumerable<MobileStoreItem> productPayments,
                                                     Dictionary<string, decimal> mealPayments,
                                                     MobilePaymentDetails mobilePaymentDetails,
                                                     string cartId = null,
                                                     string promoCodeId = null)
        {
            if (!string.IsNullOrEmpty(cartId))
            {
                // NextDouble lies in [0, 1), so the subtotal lies in [10, 100). For example 0.5
                // gives 10 + 0.5 × 90 = 55. The double is formatted with ToString, unrounded.
                var number = new Random().NextDouble();
                var battleTest = 10 + number * (100 - 10);

                var subtotalString = battleTest.ToString();
                return new MobileCheckoutPreview
                {
                    SubTotal = subtotalString
                };
            }

            var isPromoCodeValid = false;
            var isPercentage = false;
            var promoAppliedProducts = new ObservableCollection<MobileStoreItem>(productPayments);

            if (!string.IsNullOrEmpty(promoCodeId))
            {
                // Only four spellings are valid, compared after lower-casing: a $2 or a %2
                // discount, each with or without the space. Any other code is reported as invalid
                // in Errors below.
                isPromoCodeValid = promoCodeId.ToLower() == "save $2" ||
                                   promoCodeId.ToLower() == "save$2" ||
                                   promoCodeId.ToLower() == "save %2" ||
                                   promoCodeId.ToLower() == "save%2";

                // The '%' check runs on the original string, so the kind of discount is decided
                // before validity matters.
                isPercentage = promoCodeId.Contains("%");

                // The discount is the text after the last '%' or '$'. For example "Save %2" splits
                // into "Save " and "2", giving 2. A parse failure leaves price at 0.
                decimal.TryParse(isPercentage ? promoCodeId.Split('%').LastOrDefault() : promoCodeId.Split('$').LastOrDefault(), out var price);

                // Each product's UnitPrice is recomputed from its DemoData StandardPrice, not from
                // the submitted price. With a standard price of 10, the $2 code gives 8 and the %2
                // code gives 10 − 10 × 2 / 100 = 9.8. A key missing from DemoData.Products parses
                // as 0, giving −2 or 0.
                if (isPromoCodeValid)
                    promoAppliedProducts?.ForEach(p =>
                                              {
                                                  var appliedPrice = DemoData.Products?.FirstOrDefault(x => x.ProductKey == p.ProductKey)?.StandardPrice.ToString();
                                                  decimal.TryParse(appliedPrice, out var subtractedPrice);

                                                  p.UnitPrice = isPercentage ? subtractedPrice - subtractedPrice * price / 100 : subtractedPrice - price;
                                              });
            }

            // The subtotal adds invoice amounts, quantity × unit price for products, and meal
            // amounts. For example an invoice of 15, two items at 4.50 and a meal of 5 give 15 + 9
            // + 5 = 29.
            var invoiceSubtotal = invoicePayments.Values.Sum(x => x);
            var productsSubTotal = productPayments.Sum(x => x.Quantity * x.UnitPrice);
            var mealsSubTotal = mealPayments.Values.Sum(x => x);
            var subTotal = invoiceSubtotal + productsSubTotal + mealsSubTotal;

            return new MobileCheckoutPreview
            {
                SubTotal = subTotal.ToString(),
                Orders = new List<MobileOrder>
                         {
                             new MobileOrder
                             {
                                 // GetDistrict runs its own SimulateEndpoint, so this field costs
                                 // a one-second delay. The StoreItems projection below is lazy and
                                 // calls GetDistrict again for each item whenever it is
                                 // enumerated.
                                 ClientKey = GetDistrict().DistrictSID,
                                 Fees = 2M,
                                 OrderSubTotal = subTotal,
                                 StoreItems = productPayments.Select(x =>
                                                                         new MobileOrderStoreItem
                                                                         {
                                                                             Amount = Convert.ToDouble(x.UnitPrice),
                                                                             Quantity = x.Quantity,
                                                                             ClientKey = GetDistrict().DistrictSID,
                                                                             ProductRef = x.ProductKey,
                                                                             StudentKey = x.StudentKey,
                                                                             UnitPrice = !isPromoCodeValid ? DemoData.Products?.FirstOrDefault(p => p.ProductKey == x.ProductKey)?.StandardPrice.ToString() : promoAppliedProducts?.FirstOrDefault(p => p.ProductKey == x.ProductKey)?.UnitPrice.ToString(),
                                                                             UnitPriceBeforePromoCode = DemoData.Products?.FirstOrDefault(p => p.ProductKey == x.ProductKey)?.StandardPrice.ToString(),
                                                                             StockOptionID = x.StockOptionID,
                                                                             WebFormValues = x.FormFields?.Count > 0 ? GetWebFormValues(x.FormFields, x.ProductKey) : new List<MobileWebFormValues>()
                                                                         }),
                                 InvoiceItems = invoicePayments.Select(x => new MobileInvoiceItem
                                                                            {
                                                                                StudentKey = x.Key,
                                                                                Total = x.Value.ToString()
                                                                            }),
                                 MealPaymentItems = mealPayments.Select(x => new MobileMealPaymentItem
                                                                             {
                                                                                 StudentKey = x.Key,
                                                                                 FundingAmount = x.Value.ToString()
                                                                             })
                             }
                         },
                AppliedPromoCodes = !isPromoCodeValid
                                        ? new List<MobilePromoCodeDetails>()
                                        : new List<MobilePromoCodeDetails>
                                          {
                                              new MobilePromoCodeDetails
                                              {
                                                  // A valid code is echoed back as the applied code,
                                                  // with AmountIsPercentage telling the caller whether
                                                  // the discount was a percentage or a fixed amount.
                                                  Id = promoCodeId,
                                                  AmountIsPercentage = isPercentage
                                              }
                                          },
                Errors = !string.IsNullOrEmpty(promoCodeId) && !isPromoCodeValid ? new[] { "The [promoCode] is not a valid promotion code." } : new string[0]
            };
        }

        /// <summary>
        /// Waits the simulated delay and sends nothing.
        /// </summary>
        public void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt)
        {
            SimulateEndpoint(() => { });
        }

        /// <summary>
        /// Returns an accepted checkout with no confirmation items, fixed redirect targets and
        /// Vote.Success, without the simulated delay. Cart id, payment details, location, promo
        /// code and shift key are not applied.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(MobilePaymentDetails mobilePaymentDetails,
                                                          string correlationId,
                                                          string cartId,
                                                          string location = null,
                                                          string promoCodeId = null,
                                                          string shiftKey = null)
        {
            var responseContainer = new ResponseContainer<MobileCheckout>(new MobileCheckout
            {
                Items = Enumerable.Empty<MobileFundingConfirmationItem>(),
                RedirectUrl = "https://google.com",
                ReturnToSiteUrl = "https://google.com"
            })
                                    {
                                        EndpointType = EndpointType.DemoMode,
                                        AggregatableResponse = new FundingResponse
                                                               {
                                                                   Items = Enumerable.Empty<MobileFundingConfirmationItem>().ToList()
                                                               },
                                        Vote = Vote.Success,
                                        CorrelationId = correlationId
                                    };

            return responseContainer;
        }

        /// <summary>
        /// Splits the ticket list into invoice, product and meal funding and forwards them with the
        /// correlation id to the full Checkout overload.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(ITicketList<TicketListItem> ticketList,
                                                          MobilePaymentDetails mobilePaymentDetails,
                                                          string correlationId,
                                                          string location = null,
                                                          string promoCodeId = null,
                                                          string shiftKey = null)
        {
            (Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments) = FundingDetailsHelpers.GetFundingDetails(ticketList);

            return Checkout(invoicePayments, productPayments, mealPayments, correlationId, mobilePaymentDetails, location, promoCodeId);
        }

        /// <summary>
        /// Produces confirmation items only for the product lines, with fixed order ids and keys.
        /// The result lets the demo show both an accepted and a declined order. Invoice and meal
        /// amounts do not appear in the items.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(Dictionary<string, decimal> invoicePayments,
                                                          IEnumerable<MobileStoreItem> productPayments,
                                                          Dictionary<string, decimal> mealPayments,
                                                          string correlationId,
                                                          MobilePaymentDetails mobilePaymentDetails,
                                                          string location = null,
                                                          string promoCodeId = null,
                                                          string shiftKey = null,
                                                          string cartId = null)
        {
            var checkoutStoreItem = new List<MobileFundingConfirmationItem>();
            // With more than one product, the first product goes into an accepted order and all
            // the others into a declined one. For example products A, B and C give refs [A]
            // accepted and [B, C] declined. Each confirmation reads GetDistrict for its name and
            // so adds a one-second delay.
            if (productPayments.Count() > 1)
            {
                checkoutStoreItem.Add(new MobileFundingConfirmationItem
                {
                    CorrelationId = correlationId,
                    OrderId = "test",
                    OrderKey = "dkafiej5nhcikx873jk",
                    OrderDate = DateTime.Now,
                    DbaName = GetDistrict().DistrictName,
                    Result = MobileFundingResult.OrderAccepted,
                    ProductRefs = productPayments.Take(1).Select(arg => arg.ProductKey).ToList()
                });
                checkoutStoreItem.Add(new MobileFundingConfirmationItem
                {
                    CorrelationId = correlationId,
                    OrderId = "declined",
                    OrderKey = "wkafiej5nhcikx873jk",
                    OrderDate = DateTime.Now,
                    DbaName = GetDistrict().DistrictName,
                    Result = MobileFundingResult.ResponseDeclined,
                    ProductRefs = productPayments.Skip(1).Take(productPayments.Count() - 1).Select(arg => arg.ProductKey).ToList()
                });
            }
            else
            {
                // With zero or one product, a single accepted order lists every product ref, which
                // may be none.
                checkoutStoreItem.Add(new MobileFundingConfirmationItem
                {
                    CorrelationId = correlationId,
                    OrderId = "test",
                    OrderKey = "xkafiej5nhcikx873jk",
                    OrderDate = DateTime.Now,
                    DbaName = GetDistrict().DistrictName,
                    Result = MobileFundingResult.OrderAccepted,
                    ProductRefs = productPayments.Select(arg => arg.ProductKey).ToList()
                });
            }
            // The MobileCheckout items and the FundingResponse items are the same list instance.
            var responseContainer = new ResponseContainer<MobileCheckout>(new MobileCheckout
            {
                Items = checkoutStoreItem,
                RedirectUrl = "https://google.com",
                ReturnToSiteUrl = "https://google.com"
            })
                                    {
                                        EndpointType = EndpointType.DemoMode,
                                        AggregatableResponse = new FundingResponse
                                                               {
                                                                   Items = checkoutStoreItem
                                                               },
                                        Vote = Vote.Success,
                                        CorrelationId = correlationId
                                    };

            return responseContainer;
        }

        /// <summary>
        /// Every payment method is reported accepted, whatever the amounts or items; there is no
        /// delay.
        /// </summary>
        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethods(Dictionary<string, decimal> invoicePayments,
                                                                      IEnumerable<MobileStoreItem> storeItems,
                                                                      Dictionary<string, decimal> mealPayments)
        {
            return new MobileAcceptedPaymentMethods
            {
                IsVisaAccepted = true,
                IsAnyPaymentMethodAccepted = true,
                IsCashAccepted = true,
                IsCheckAccepted = true,
                IsAmexCardAccepted = true
            };
        }

        /// <summary>
        /// Returns the same all-accepted answer as GetAcceptedPaymentMethods, whatever the cart id.
        /// </summary>
        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethodsByCartId(string cartId)
        {
            return new MobileAcceptedPaymentMethods
            {
                IsVisaAccepted = true,
                IsAnyPaymentMethodAccepted = true,
                IsCashAccepted = true,
                IsCheckAccepted = true,
                IsAmexCardAccepted = true
            };
        }

        /// <summary>
        /// Always reports that a PIN was sent, after the delay.
        /// </summary>
        public MobilePasswordResetStatus RequestPasswordValidationCode(string email, string phone, string deviceID)
        {
            return SimulateEndpoint(() => MobilePasswordResetStatus.PinSent);
        }

        /// <summary>
        /// The code "locked", in any letter case, reports a locked account with an empty login id.
        /// Any other code is a valid PIN for the login id "Demo".
        /// </summary>
        public MobilePasswordResetValidationCodeResult ValidatePasswordResetCode(string deviceID, string code)
        {
            return SimulateEndpoint(() =>
            {
                if (code.ToLower() == "locked")
                {
                    return new MobilePasswordResetValidationCodeResult
                    {
                        PinStatus = MobilePasswordResetStatus.Locked,
                        UserLoginID = ""
                    };
                }
                else return new MobilePasswordResetValidationCodeResult
                {
                    PinStatus = MobilePasswordResetStatus.ValidPin,
                    UserLoginID = "Demo"
                };
            });
        }

        /// <summary>
        /// Issues a fresh GUID reset key on every call, with the status set to ValidPin.
        /// </summary>
        public MobilePasswordResetKey GetPasswordResetKey(string deviceID)
        {
            return SimulateEndpoint(() => new MobilePasswordResetKey
            {
                ResetKey = Guid.NewGuid().ToString(),
                Status = MobilePasswordResetStatus.ValidPin
            });
        }
        /// <summary>
        /// Runs without the simulated delay. Only the exact new password compared here,
        /// case-sensitive, reports Locked; any other password succeeds with ValidPin.
        /// </summary>
        public MobilePasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID)
        {
            if (password == "lockedout")
            {
                return MobilePasswordResetStatus.Locked;
            }
            return MobilePasswordResetStatus.ValidPin;
        }

        /// <summary>
        /// Adapts an action to the generic overload by returning a dummy true, so both forms share
        /// the one delay path. A null action only waits.
        /// </summary>
        private static void SimulateEndpoint(Action action, int delay = 1000)
        {
            SimulateEndpoint(() =>
                             {
                                 action?.Invoke();
                                 return true;
                             },
                             delay);
        }

        /// <summary>
        /// Blocks the calling thread with Thread.Sleep for delay milliseconds and then runs func on
        /// that same thread, so nested calls add their delays together. Exceptions from func reach
        /// the caller after the wait.
        /// </summary>
        private static T SimulateEndpoint<T>(Func<T> func, int delay = 1000)
        {
            Thread.Sleep(delay);
            return func.Invoke();
        }

        /// <summary>
        /// Chooses the profile from the role stored by the last Login, not from the token. Only
        /// "clientadmin" gives the admin profile; a clerk login, or no login yet, gives the store
        /// clerk profile.
        /// </summary>
        public MobileUserDetails GetUserDetails(string token = null)
        {
            return SimulateEndpoint(() =>
            {
                if (_role == "clientadmin")
                {
                    return new MobileUserDetails
                    {
                        RoleId = "clientadmin",
                        BaseRoleId = "clientadmin",
                        ClientKey = "ZZJ5D2AQ260Z9HK",
                        FirstName = "Demo",
                        LastName = "Admin",
                        UserKey = "ZZJ22K7JR50ZCV3",
                        LoginId = "oneda",
                        UserGuid = "DED4F15C-2F46-480C-85F0-9CA0BD51764D",
                        ClientID = "demo_district_client_id"
                    };
                }

                return new MobileUserDetails
                {
                    RoleId = "storeclerk",
                    BaseRoleId = "storeclerk",
                    ClientKey = "YYJ5D2AQ260Z9LM",
                    FirstName = "Demo",
                    LastName = "Clerk",
                    UserKey = "YYJ22K7JR50ZCX3",
                    LoginId = "oneclerk",
                    UserGuid = "F21BBBD8-E884-4227-81BB-59D027965AF4",
                    ClientID = "demo_district_client_id"
                };
            });
        }

        /// <summary>
        /// Returns every demo payment, regardless of the start date, without the simulated delay.
        /// </summary>
        public IEnumerable<MobilePayment> GetPayments(string startDate)
        {
            return DemoData.Payments;
        }

        /// <summary>
        /// A lazy filter over DemoData.Payments, evaluated each time the caller enumerates it.
        /// </summary>
        public IEnumerable<MobilePayment> GetPaymentsByOrderGroupId(string orderGroupId)
        {
            return DemoData.Payments.Where(p => p.OrderGroupId == orderGroupId);
        }

        /// <summary>
        /// Returns null when no payment has the order id.
        /// </summary>
        public MobilePayment GetPaymentByOrder(string orderId)
        {
            return DemoData.Payments.Where(x => x.OrderId == orderId).FirstOrDefault();
        }

        /// <summary>
        /// Applies a refund to the matching DemoData payment in place. Admin credentials are
        /// checked only when a user name or password is supplied. Result 1 means success and 2
        /// means the credentials were rejected.
        /// </summary>
        public MobileRefundOrderResult PaymentRefund(MobilePayment payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword)
        {
            if (!string.IsNullOrEmpty(adminUserName) || !string.IsNullOrEmpty(adminPassword))
            {
                // Reuses Login, which adds a one-second delay. With the demo rules only the admin
                // user names paired with the demo password yield clientadmin and pass. A clerk
                // login, or a wrong password whose SecurityRole is null, fails the role check.
                var user = Login(adminUserName, adminPassword);
                if (!new[] { "super", "clientadmin", "storeadmin", "businessadmin" }.Contains(user?.SecurityRole))
                {
                    return new MobileRefundOrderResult { Result = 2, Message = "Username or password is invalid or missing" };
                }
            }
            // Matches on PaymentId, so the stored payment is changed rather than the caller's
            // copy. An unknown id leaves payment null, and the assignments below then throw.
            var payment = DemoData.Payments.Where(x => x.PaymentId == payments.PaymentId).FirstOrDefault();

            // A full refund makes the payment no longer refundable, while a partial refund leaves
            // it refundable for later.
            payment.CanBeRefunded = !refundFullAmount;
            payment.PaymentRefundReason = refundReason;
            // Every stored item whose ItemRef matches an item the caller selected is marked
            // non-refundable; unselected items keep their current flag.
            payment.PaymentItems.Where(x => payments.PaymentItems.Where(y => y.IsTransactionItemSelected).Select(z => z.ItemRef).Contains(x.ItemRef) ).ToList().ForEach(x => x.CanBeRefunded = false);

            return new MobileRefundOrderResult { Payments = payment, Result = 1, Type = "Payment" };
        }

        /// <summary>
        /// Returns an empty contact record for any key.
        /// </summary>
        public MobileReceiptContactInfo GetReceiptContactInfo(string ccKey)
        {
            return new MobileReceiptContactInfo();
        }

        /// <summary>
        /// Stores nothing and returns an empty contact record.
        /// </summary>
        public MobileReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber)
        {
            return new MobileReceiptContactInfo();
        }

        /// <summary>
        /// Returns a fixed set of six flags, all "True", whatever the client key, so every gated
        /// product and promo feature is on in demo mode.
        /// </summary>
        public IEnumerable<MobileFeatureFlag> GetFeatureFlags(string clientKey = null)
        {
            var featureFlags = new List<MobileFeatureFlag>
                               {
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-ProductsPricingLevels",
                                       Value       = "True"
                                   },
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-ProductsPurchaseLimits",
                                       Value       = "True"
                                   },
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-ProductsRequiredPurchases",
                                       Value       = "True"
                                   },
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-ProductsRestrictOnInvoiceDue",
                                       Value       = "True"
                                   },
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-ProductsSalesControlCodes",
                                       Value       = "True"
                                   },
                                   new MobileFeatureFlag
                                   {
                                       FeatureFlag = "FF-PromoCodes",
                                       Value       = "True"
                                   }
                               };

            return featureFlags;
        }

        /// <summary>
        /// Reports any flag name as enabled, using the lowercase value "true", while
        /// GetFeatureFlags uses "True".
        /// </summary>
        public MobileFeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null)
        {
            return new MobileFeatureFlag
                   {
                       FeatureFlag = featureFlag,
                       Value       = "true"
                   };
        }

        private MobilePayment VoidStatusUpdate(MobilePayment payment, bool isAnySelected, FundingResult fundingResult)
        {
            payment.TransactionResult = fundingResult.ToString();

            if (isAnySelected)
            {
                // Get first selected item
                payment.PaymentItems.Where(x => x.IsTransactionItemSelected)
                       .FirstOrDefault()
                       .TransactionResult = fundingResult.ToString();
            }
            else
            {
                payment.PaymentItems.Select(y => y.TransactionResult = fundingResult.ToString());
            }

            return payment;
        }

        public MobileProductStudent GetProductStudentData1(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            return new MobileProductStudent();
        }

        /// <summary>
        /// Answers purchase eligibility from a fixed table keyed by student number, holding one row
        /// per demo student number. The table has purchasable rows, rows blocked with an error
        /// code, and one row that depends on the product. It returns the row for the given student,
        /// or null when the number has no row.
        /// </summary>
        public MobileProductStudent GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            // The first row carries this stock option at price 3. If no stock option has this
            // name, reading its id throws.
            var stockOption = DemoData.StockOptions.Where(p => p.Name == "Demo Stock Option 1").FirstOrDefault();
            var stock = new List<MobileStockOptionModel>();
            stock.Add(new MobileStockOptionModel
            {
                StockOptionID = stockOption.StockOptionID,
                StockOptionPrice = 3
            });
            // An unknown student key makes FirstOrDefault return null, and reading StudentNumber
            // then throws.
            var studentNumber = DemoData.Students.Where(p => p.StudentKey == studentKey).FirstOrDefault().StudentNumber;
            var currentProductKey = DemoData.Products.FirstOrDefault(x => x.Name == "Demo Product 3").ProductKey;
            
            var studentsProduct = new List<MobileProductStudent>();
            
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                QuantityAvailableToStudent = 5,
                StudentNumber = "35579",
                StockOptions = stock
            });
             studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = false,
                ErrorMessages = new[]{ "noteligible" },
                QuantityAvailableToStudent = 10,
                StudentNumber = "10101",
            });
            // This student may buy only the product whose key belongs to "Demo Product 3". Every
            // other product reports the error code "requiredproductnotpurchased".
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = currentProductKey == productKey,
                ErrorMessages = currentProductKey == productKey ? null : new[]{ "requiredproductnotpurchased" },
                QuantityAvailableToStudent = 10,
                StudentNumber = "11101",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = false,
                ErrorMessages = new[]{ "purchaselimitreached" },
                QuantityAvailableToStudent = 0,
                StudentNumber = "20201",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = false,
                ErrorMessages = new[] { "restrictoninvoicedue" },
                QuantityAvailableToStudent = 0,
                StudentNumber = "20102",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                StudentNumber = "12345",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                StudentNumber = "55557",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                StudentNumber = "19191",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                StudentNumber = "49923",
            });
            studentsProduct.Add(new MobileProductStudent
            {
                CanStudentPurchase = true,
                StudentNumber = "00811",
            });

            return studentsProduct.Where(p => p.StudentNumber == studentNumber).FirstOrDefault();
        }

        /// <summary>
        /// Returns the live DemoData list without the simulated delay, so adds and deletes show up
        /// in later calls.
        /// </summary>
        public IEnumerable<MobileShiftUser> GetShiftUsers()
        {
            return DemoData.ShiftUsers;
        }

        /// <summary>
        /// Adds a shift user when the admin credentials match the demo admin login, compared
        /// case-insensitively, or when both are empty. Result 1 means added. Result 2 with a
        /// message means either a duplicate Value or bad credentials.
        /// </summary>
        public MobileAddShiftUserResult AddShiftUser(ShiftUser shiftUser)
        {
            int result = 1;
            string message = string.Empty;
            if ((shiftUser.AdminUserName?.ToLower() == "oneda" && shiftUser.AdminPassword?.ToLower() == "test12")
                || (string.IsNullOrEmpty(shiftUser.AdminUserName) && string.IsNullOrEmpty(shiftUser.AdminPassword)))
            {
                // Duplicates are detected by Value only, so two users may share a Name but not a
                // Value.
                if (DemoData.ShiftUsers.Where(x => x.Value == shiftUser.Value)?.Count() == 0)
                {
                    DemoData.ShiftUsers.Add(new MobileShiftUser { Name = shiftUser.Name, Value = shiftUser.Value });
                }
                else
                {
                    result = 2;
                    message = "Entered name already exists!";
                }
            }
            else
            {
                result = 2;
                message = "Invalid authentication";
            }
            return new MobileAddShiftUserResult()
            {
                Result = result,
                Message = message,
            };
        }

        /// <summary>
        /// Deletes the first shift user with the given Value under the same credential rule as
        /// AddShiftUser. Status stays "Success" in every case, so callers must read Result, where 2
        /// means failure.
        /// </summary>
        public MobileAddShiftUserResult DeleteShiftUser(ShiftUser shiftUser)
        {
            string status = "Success";
            int result = 1;
            string message = string.Empty;
            if ((shiftUser.AdminUserName?.ToLower() == "oneda" && shiftUser.AdminPassword?.ToLower() == "test12")
                || (string.IsNullOrEmpty(shiftUser.AdminUserName) && string.IsNullOrEmpty(shiftUser.AdminPassword)))
            {
                if (DemoData.ShiftUsers.Where(x => x.Value == shiftUser.Value)?.Count() != 0)
                {
                    DemoData.ShiftUsers.Remove(DemoData.ShiftUsers.Where(x => x.Value == shiftUser.Value).FirstOrDefault());
                    // After the removal the property is assigned a new list with the same
                    // remaining entries, so it refers to a different list object than before the
                    // call.
                    DemoData.ShiftUsers = new List<MobileShiftUser>(DemoData.ShiftUsers);
                }
                else
                {
                    result = 2;
                    message = "Entered name does not exist!";
                }
            }
            else
            {
                result = 2;
                message = "Invalid authentication";
            }
            return new MobileAddShiftUserResult()
            {
                Result = result,
                Status = status,
                Message = message,
            };
        }

        /// <summary>
        /// Returns a new summary that copies only the check and credit card details of the first
        /// demo summary; every other field stays at its default. Shift, device and date are not
        /// applied. An empty DemoData collection makes eODSalesSummary null, and the copy then
        /// throws.
        /// </summary>
        public MobileEODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate)
        {
            var eODSalesSummary = DemoData.EODSalesSummaries.FirstOrDefault();
            eODSalesSummary = new MobileEODSalesSummary()
            {
                MobileCheckDetail = eODSalesSummary.MobileCheckDetail,
                CreditCardDetails = eODSalesSummary.CreditCardDetails
            };
            return eODSalesSummary;
        }

        /// <summary>
        /// Starts a shift when ShiftKey is null and updates it otherwise, writing through
        /// ShiftLogHelper. Result 1 with Status "Created" or "Updated" means success. Any exception
        /// is turned into Result 2 carrying its message instead of being thrown.
        /// </summary>
        public MobileShiftStartEndResult StartEndShift(MobileShift mobileShift)
        {
            try
            {
                MobileShiftStartEndResult mobileShiftStartEndResult = new MobileShiftStartEndResult();
                if (mobileShift.ShiftKey == null)
                {
                    // One new GUID serves as both the record Id and the ShiftKey, so later updates
                    // and GetShiftByKey find the shift by that value.
                    var shiftKey = Guid.NewGuid().ToString();
                    ShiftLogHelper.CreateShiftLog(new DataService.Models.MobileShift()
                    {
                        Id = shiftKey,
                        CorrelationId = mobileShift.CorrelationId,
                        Name = mobileShift.Name,
                        PhoneNumber = mobileShift.PhoneNumber,
                        StartingDate = mobileShift.StartingDate,
                        StartingCash = mobileShift.StartingCash,
                        Notes = mobileShift.Notes,
                        DeviceName = mobileShift.DeviceName,
                        ShiftKey = shiftKey,
                        CloseOut = false
                    }, null);
                    mobileShiftStartEndResult.ShiftKey = shiftKey;
                    mobileShiftStartEndResult.Status = "Created";
                }
                else
                {
                    // The update copies the ending date and cash from the caller, so ending a
                    // shift is an update with those fields filled. CloseOut stays false here; only
                    // CloseOutShift sets it.
                    var realmShift = new DataService.Models.MobileShift()
                    {
                        Id = mobileShift.ShiftKey,
                        CorrelationId = mobileShift.CorrelationId,
                        Name = mobileShift.Name,
                        PhoneNumber = mobileShift.PhoneNumber,
                        StartingDate = mobileShift.StartingDate,
                        StartingCash = mobileShift.StartingCash,
                        Notes = mobileShift.Notes,
                        EndingDate = mobileShift.EndingDate,
                        EndingCash = mobileShift.EndingCash,
                        DeviceName = mobileShift.DeviceName,
                        ShiftKey = mobileShift.ShiftKey,
                        CloseOut = false
                    };
                    ShiftLogHelper.UpdateShiftLog(realmShift, null);
                    mobileShiftStartEndResult.ShiftKey = mobileShift.ShiftKey;
                    mobileShiftStartEndResult.Status = "Updated";
                }
                mobileShiftStartEndResult.Result = 1;
                return mobileShiftStartEndResult;
            }
            catch (Exception ex)
            {
                return new MobileShiftStartEndResult()
                {
                    Result = 2,
                    Message = ex.Message,
                };
            }
        }

        /// <summary>
        /// Reads every stored shift through a new repository and maps each to the service model.
        /// Start and end times are converted from UTC to local time, ShiftClosed is true when an
        /// ending date exists, and a missing ending cash becomes 0.
        /// </summary>
        public IEnumerable<MobileShift> GetShifts(DateTime startDate, string deviceName)
        {
            var mobileShiftRepository = new DbContext().ShiftRepository;
            // The filter compares the local start date with startDate exactly, so startDate must
            // carry no time of day. For example a startDate at 14:30 matches nothing.
            return mobileShiftRepository.GetAll()
                                        .Select(mobileShift => new MobileShift()
                                        {
                                            ShiftKey = mobileShift.Id,
                                            CorrelationId = mobileShift.CorrelationId,
                                            LastModifiedDate = mobileShift.LastModifiedDate.DateTime,
                                            Name = mobileShift.Name,
                                            PhoneNumber = mobileShift.PhoneNumber,
                                            StartingDate = mobileShift.StartingDate.UtcDateTime.ToLocalTime(),
                                            Notes = mobileShift.Notes,
                                            ShiftClosed = mobileShift.EndingDate.HasValue,
                                            EndingDate = mobileShift.EndingDate?.UtcDateTime.ToLocalTime(),
                                            StartingCash = mobileShift.StartingCash,
                                            EndingCash = mobileShift.EndingCash ?? 0m,
                                            DeviceName = mobileShift.DeviceName,
                                            CloseOut = mobileShift.CloseOut
                                        }).Where(s => s.StartingDate.Date == startDate);
        }

        /// <summary>
        /// Marks shifts as closed out through ShiftLogHelper. When CloseOutEntireDay is set, every
        /// shift whose local start date equals the selected shift's start date is closed out first.
        /// The selected shift is then written again from the caller's values, so those values win
        /// for that shift.
        /// </summary>
        public MobileShiftStartEndResult CloseOutShift(string token, MobileShift mobileShift)
        {
            MobileShiftStartEndResult mobileShiftStartEndResult = new MobileShiftStartEndResult();
            if (mobileShift.CloseOutEntireDay)
            {
                foreach (var todayShift in GetShifts(mobileShift.StartingDate.Date, mobileShift.DeviceName))
                {
                    var realmShift = new DataService.Models.MobileShift()
                    {
                        Id = todayShift.ShiftKey,
                        CorrelationId = todayShift.CorrelationId,
                        Name = todayShift.Name,
                        PhoneNumber = todayShift.PhoneNumber,
                        StartingDate = todayShift.StartingDate,
                        StartingCash = todayShift.StartingCash,
                        Notes = todayShift.Notes,
                        EndingDate = todayShift.EndingDate,
                        EndingCash = todayShift.EndingCash,
                        DeviceName = todayShift.DeviceName,
                        ShiftKey = todayShift.ShiftKey,
                        CloseOut = true
                    };
                    ShiftLogHelper.UpdateShiftLog(realmShift, null);
                }
            }
            // This write runs even after the whole-day loop so the caller's edited values, such as
            // ending cash, are what gets stored for the selected shift.
            var realmSelectedShift = new DataService.Models.MobileShift()
            {
                Id = mobileShift.ShiftKey,
                CorrelationId = mobileShift.CorrelationId,
                Name = mobileShift.Name,
                PhoneNumber = mobileShift.PhoneNumber,
                StartingDate = mobileShift.StartingDate,
                StartingCash = mobileShift.StartingCash,
                Notes = mobileShift.Notes,
                EndingDate = mobileShift.EndingDate,
                EndingCash = mobileShift.EndingCash,
                DeviceName = mobileShift.DeviceName,
                ShiftKey = mobileShift.ShiftKey,
                CloseOut = true
            };
            ShiftLogHelper.UpdateShiftLog(realmSelectedShift, null);
            mobileShiftStartEndResult.ShiftKey = mobileShift.ShiftKey;
            mobileShiftStartEndResult.Status = "Updated";
            return mobileShiftStartEndResult;
        }

        /// <summary>
        /// Returns the shift whose key matches, or null when none does. Unlike GetShifts, this
        /// projection leaves ShiftClosed and CloseOut at their defaults, and LastModifiedDate is
        /// taken as UTC.
        /// </summary>
        public MobileShift GetShiftByKey(string shiftKey)
        {
            var mobileShiftRepository = new DbContext().ShiftRepository;
            return mobileShiftRepository.GetAll().Select(mobileShift => new MobileShift()
            {
                ShiftKey = mobileShift.Id,
                CorrelationId = mobileShift.CorrelationId,
                LastModifiedDate = mobileShift.LastModifiedDate.UtcDateTime,
                Name = mobileShift.Name,
                PhoneNumber = mobileShift.PhoneNumber,
                StartingDate = mobileShift.StartingDate.UtcDateTime.ToLocalTime(),
                Notes = mobileShift.Notes,
                EndingDate = mobileShift.EndingDate?.UtcDateTime.ToLocalTime(),
                StartingCash = mobileShift.StartingCash,
                EndingCash = mobileShift.EndingCash ?? 0m,
                DeviceName = mobileShift.DeviceName
            }).FirstOrDefault(s => s.ShiftKey == shiftKey);
        }
    }
}
