/*
 * Turns app operations such as login and MFA, catalog and store lookups, checkout, shifts,
 * payments, refunds, receipts and feature flags into HTTP calls against a JSON API, and maps the
 * replies into mobile models. Most public methods build a request object and pass a lambda to
 * ExecuteCall. Each call to ExecuteCall creates a new JsonServiceClient, adds the API key header
 * and, when a token is required, the session token and MFA session key. It then runs the lambda
 * and logs how long each stage took. Session state comes from whichever IAppSession the TinyIoC
 * container resolves at the time, so login data stored there flows into later request headers and
 * cancellation tokens. The containered helpers first send a HEAD request to the API, then wrap the
 * outcome in a ResponseContainer with a Vote, an endpoint type and any exception, instead of
 * throwing.
 */
using AutoMapper;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;
using System;
using System.Linq;
using SELROZO.Anywhere.Service.Helpers;
using System.Collections.Generic;
using System.Net.Http;
using Dravilio.Logging.Common.Interfaces;
using System.Diagnostics;
using System.Net;
using TinyIoC;

namespace SELROZO.Anywhere.Service
{
    /// <summary>
    /// Reports itself as the Remote endpoint type, and every ResponseContainer it builds copies
    /// that value, so a caller holding a container can tell which endpoint produced it.
    /// </summary>
    public class RemoteEndpoint : Common.Interfaces.IEndpoint
    {
        /// <summary>
        /// Supplies ApiSettings and CoreApiSettings. Each gives the base URL that a new client is
        /// built on and an optional API key, which is sent as a header only when it is non-empty.
        /// </summary>
        private readonly IApplicationSettings _appSettings;
        /// <summary>
        /// Source of the app version, device description and OS version stamped on login, MFA,
        /// checkout and payment-method requests. Some methods reach it with ?. and others call it
        /// directly.
        /// </summary>
        private readonly IPlatformInfo _platformInfo;
        /// <summary>
        /// Read only by the dictionary-based Checkout, which sends the device unique identifier
        /// from here as DeviceDesc in place of the platform device description.
        /// </summary>
        private readonly IPersist _persistInfo;
        public EndpointType EndpointType => EndpointType.Remote;
        /// <summary>
        /// Resolved from the container on every access and never cached, so a session registered or
        /// replaced after construction is picked up. When none is registered, a new AppSession is
        /// built on each read, so a value set through one read is not seen by the next.
        /// </summary>
        private IAppSession Session
        {
            get => TinyIoCContainer.Current.TryResolve<IAppSession>(out var session) ? session : new AppSession();
        }
        /// <summary>
        /// Used for timing output in ExecuteCall and ExecuteCoreCall, for instrumenting product and
        /// stock-option calls, and for error logging in the methods that catch exceptions.
        /// </summary>
        protected IYuleLog Log { get; }
       

        /// <summary>
        /// Keeps the injected settings and platform helpers; the logger is the only dependency
        /// pulled from the container while constructing.
        /// </summary>
        public RemoteEndpoint(IApplicationSettings appSettings, IPlatformInfo platformInfo, IPersist persistInfo)
        {
            _appSettings = appSettings;
            _platformInfo = platformInfo;
            _persistInfo = persistInfo;
            // The logger is resolved with its "type" parameter set to the runtime type, so a
            // subclass gets a logger for its own type rather than this one.
            Log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", GetType() } });
        }
        /// <summary>
        /// Password login. Sends Basic credentials with the app version, device description and any
        /// MFA session key the session already holds, then classifies the reply in a fixed order:
        /// success, MFA required, verification code needed, account locked, and otherwise failed.
        /// </summary>
        public MobileLogin Login(string userName, string password)
        {
            // The credential is base64 of the ASCII bytes of "user:password"; for "ann" and "pw"
            // that is the base64 of "ann:pw". Under ASCII encoding, characters outside that range
            // become '?' before encoding.
            var auth = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{userName}:{password}"));
            // requireToken is false, so no token or MFA header is added. The lambda yields a pair
            // of a success reply and an error reply, which is split here.
            var (loginResult, errResponse) = ExecuteCall(client =>
            {
                // When the session holds no MFA key, an empty string is sent rather than null.
                return client.Post(new LoginRequest
                {
                    Authorization = "Basic " + auth,
                    AppVersion = _platformInfo.GetAppVersion(),
                    DeviceDesc = _platformInfo.GetDeviceDescription(),
                    MfaSessionKey =  string.IsNullOrEmpty(Session.MfaSessionKey)? string.Empty : Session.MfaSessionKey
                }, Session.SessionCancellationToken);
            }, false);

            // A Result of 1 counts as full success only together with the second condition; the
            // user key returned is base64 of the lower-cased user name.
            if (loginResult?.Result == 1)
            {
                // Success needs either an MFA session key from the server or MFA switched off in
                // the session; otherwise control falls through to the MFA branches below.
                if (!string.IsNullOrEmpty(loginResult?.MfaSessionKey) || !Session.MFAEnabled)
                {
                    return new MobileLogin
                    {
                        Token = loginResult.Token,
                        MfaSessionKey = loginResult.MfaSessionKey,
                        UserKey = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(userName.ToLower() ?? "")),
                        LoginStatus = LoginStatus.Success,
                        AppToken = loginResult.AppToken
                    };
                }
            }
            // Reached with Result 1 only when the server sent no MFA session key and the session
            // has MFA enabled, so the user still has to finish MFA.
            if (loginResult?.Result == 1)
            {
                if (string.IsNullOrEmpty(loginResult?.MfaSessionKey))
                {
                    // With neither an email nor a phone number in the returned user details,
                    // MfaRequired is returned with no token, user key or details.
                    if (string.IsNullOrEmpty(loginResult?.UserDetails?.Email) && string.IsNullOrEmpty(loginResult?.UserDetails?.PhoneNumber))
                    {
                        return new MobileLogin
                        {
                            LoginStatus = LoginStatus.MfaRequired,
                        };
                    }
                    else
                    {
                        // When an email or phone number exists, the token, user key and those
                        // details are returned with MfaSendVerificationCodeNeeded, so the caller
                        // has a contact to send a code to.
                        return new MobileLogin
                        {
                            Token = loginResult.Token,
                            UserKey = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(userName.ToLower() ?? "")),
                            LoginStatus = LoginStatus.MfaSendVerificationCodeNeeded,
                            UserDetails = loginResult.UserDetails
                        };
                    }
                }
            }


            // Lock-out is detected by a case-insensitive substring match on the error message. Any
            // other outcome, including a null reply with no error, ends as Failed.
            if (errResponse?.Message?.ToLower().Contains("account locked") == true)
            {
                return new MobileLogin
                {
                    LoginStatus = LoginStatus.AccountLocked
                };
            }

            return new MobileLogin
            {
                LoginStatus = LoginStatus.Failed
            };
        }
        /// <summary>
        /// Re-login with a session token via PUT, using the session's own MFA key. Success is
        /// decided only by the absence of an error reply, and the status ignores MFA, unlike
        /// LoginRememberMe.
        /// </summary>
        public MobileLogin Login(string sessionToken)
        {
            var (loginResult, errResponse) = ExecuteCall(client => client.Put(new TokenRequest
            {
                Token = sessionToken,
                AppVersion = _platformInfo.GetAppVersion(),
                DeviceDesc = _platformInfo.GetDeviceDescription(),
                MfaSessionKey = Session.MfaSessionKey
            }, Session.SessionCancellationToken), false);

            // With no error reply, the token and app token come straight from the success reply.
            if (errResponse == null)
            {
                return new MobileLogin
                {
                    Token = loginResult.Token,
                    LoginStatus = LoginStatus.Success,
                    AppToken = loginResult.AppToken
                };
            }

            // Account lock is recognised the same way as in password login, by lower-casing the
            // error message and searching it for the phrase.
            if (errResponse.Message.ToLower().Contains("account locked"))
            {
                return new MobileLogin
                {
                    LoginStatus = LoginStatus.AccountLocked
                };
            }

            return new MobileLogin
            {
                LoginStatus = LoginStatus.Failed
            };
        }


        /// <summary>
        /// Remember-me re-login. Sends the stored session token with the caller's MFA key instead
        /// of the session's. Whether a success reply arrived decides the branch, and on success the
        /// MFA state of the session picks between Success and MfaSendVerificationCodeNeeded.
        /// </summary>
        public MobileLogin LoginRememberMe(string sessionToken, string username, string mfaSessionKey)
        {
            var (loginResult, errResponse) = ExecuteCall(client => client.Put(new TokenRequest
            {
                Token = sessionToken,
                MfaSessionKey = mfaSessionKey,
                AppVersion = _platformInfo.GetAppVersion(),
                DeviceDesc = _platformInfo.GetDeviceDescription(),
            }, Session.SessionCancellationToken), false);

            // A missing success reply is classified from the error message as locked or failed.
            if (loginResult == null)
            {
                if (errResponse.Message.ToLower().Contains("account locked"))
                {
                    return new MobileLogin
                    {
                        LoginStatus = LoginStatus.AccountLocked
                    };
                }

                return new MobileLogin
                {
                    LoginStatus = LoginStatus.Failed
                };
            }

            // Example: MfaSessionKey empty, MFAEnabled true and IsSSOLogin false gives
            // MfaSendVerificationCodeNeeded. The same reply with IsSSOLogin true, or with a key
            // returned, gives Success, and the other fields are identical.
            return new MobileLogin
            {
                Token = loginResult.Token,
                MfaSessionKey = loginResult.MfaSessionKey,
                UserKey = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(username.ToLower() ?? "")),
                LoginStatus = string.IsNullOrEmpty(loginResult.MfaSessionKey) && Session.MFAEnabled && !Session.IsSSOLogin ? LoginStatus.MfaSendVerificationCodeNeeded : LoginStatus.Success,
                UserDetails = loginResult.UserDetails,
                AppToken = loginResult.AppToken
            };
        }
        /// <summary>
        /// Sent with requireToken false, so no token or MFA header is attached. The user name is
        /// the only input.
        /// </summary>
        public IEnumerable<MobileIdentityProvider> GetIdentityProviders(string username)
        {
            return ExecuteCall(client => client.Get(new GetIdentityProviderRequest
            {
                Username = username,
            }, Session.SessionCancellationToken), false);
        }
        /// <summary>
        /// Uses Basic credentials but keeps the default requireToken, so the session token and,
        /// with MFA enabled, the session MFA key are also added as headers. The device description
        /// comes from the caller, and no cancellation token is passed.
        /// </summary>
        public MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription)
        {
            // Same base64 "user:password" encoding as password login.
            var auth = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{username}:{password}"));
            return ExecuteCall(client => client.Post(new SendMfaCodeRequest
            {
                Authorization = "Basic " + auth,
                Type = type,
                DeviceDesc = deviceDescription
            }));
        }

        /// <summary>
        /// Completes MFA. RememberMe goes out as the lower-case text "true" or "false", and the OS
        /// version is sent along with the app version and device description.
        /// </summary>
        public LoginModel VerifyMfaCode(string username, string password, string requestId, string mfaCode, bool rememberMe)
        {
            var auth = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{username}:{password}"));
            // No token header is sent; the credentials in the Authorization field identify the
            // user.
            var (loginResult, errResponse) = ExecuteCall(client => client.Post(new VerifyMfaCodeRequest
            {
                Authorization = "Basic " + auth,
                RequestId = requestId,
                MfaCode = mfaCode,
                RememberMe = rememberMe.ToString().ToLower(),
                AppVersion = _platformInfo.GetAppVersion(),
                DeviceDesc = _platformInfo.GetDeviceDescription(),
                DeviceOS= _platformInfo.GetOperatingSystemVersion()
            }, Session.SessionCancellationToken), false);

            // A success reply supplies the new token, the MFA session key and the email and phone
            // number read from UserDetails.
            if (loginResult != null)
            {
                return new LoginModel
                {
                    Result = LoginStatus.Success,
                    SecurityToken = loginResult.Token,
                    MfaSessionKey = loginResult.MfaSessionKey,
                    EmailAddress = loginResult.UserDetails.Email,
                    PhoneNumber = loginResult.UserDetails.PhoneNumber,
                    AppToken = loginResult.AppToken
                };
            }

            // Without a success reply, the error message decides between AccountLocked and Failed,
            // as in the login methods.
            if (errResponse.Message.ToLower().Contains("account locked"))
            {
                return new LoginModel
                {
                    Result = LoginStatus.AccountLocked
                };
            }

            return new LoginModel
            {
                Result = LoginStatus.Failed
            };

        }


        /// <summary>
        /// Sends a DELETE carrying the session token header and discards the typed reply.
        /// </summary>
        public void Logout()
        {
            ExecuteCall<LogoutResponse>(client => client.Delete(new LogoutRequest(), Session.SessionCancellationToken));
        }

        public MobileDistrict GetDistrict()
        {
            // Returns whatever district the reply holds, using the session token header and
            // cancellation token.
            return ExecuteCall(client => client.Get(new GetDistrictRequest(), Session.SessionCancellationToken));
        }

        /// <summary>
        /// The boolean filters are sent as given. productKey and schoolNumber stay null when
        /// omitted and go out as ProductRef and SchoolNumber.
        /// </summary>
        public IEnumerable<MobileStudent> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly, string productKey = null, string schoolNumber = null)
        {
            return ExecuteCall(client => client.Get(new GetStudentsRequest
            {
                SearchText = searchText,
                ShowHasInvoicesOnly = hasInvoicesOnly,
                ActiveStudentsOnly = activeStudentsOnly,
                ShowMealsOnly = showMealsOnly,
                ProductRef = productKey,
                SchoolNumber = schoolNumber
            }, Session.SessionCancellationToken));
        }

        public MobileStudent GetStudentByStudentKey(string studentKey)
        {
            return ExecuteCall(client => client.Get(new GetStudentByKeyRequest
            {
                StudentKey = studentKey,
            }, Session.SessionCancellationToken));
        }

        public IEnumerable<MobileMultiLineInvoice> GetStudentInvoices(string studentId)
        {
            // Returns the reply directly as the invoice list for the given student id.
            return ExecuteCall(client => client.Get(new StudentInvoicesRequest { StudentID = studentId }, Session.SessionCancellationToken));
        }

        /// <summary>
        /// Fetches everything as page 1 with a row count of 10000 through the paged call.
        /// </summary>
        public IEnumerable<MobileStore> GetStores(string searchText)
        {
            return GetPagedStores(searchText, 1, 10000);
        }

        /// <summary>
        /// A null reply or a null Stores list yields an empty list rather than null.
        /// </summary>
        public IEnumerable<MobileStore> GetPagedStores(string searchText, int page, int rowCount)
        {
            return ExecuteCall(client => client.Get(new GetStoresRequest
            {
                SearchText = searchText,
                Page = page,
                RowCount = rowCount
            }, Session.SessionCancellationToken))?.Stores ?? new List<MobileStore>();
        }

        public int GetStoreCount(string searchText)
        {
            // Returns the Count field of the reply for the search text.
            return ExecuteCall(client => client.Get(new GetStoresCountRequest
            {
                SearchText = searchText
            }, Session.SessionCancellationToken)).Count;
        }

        /// <summary>
        /// Unpaged form: page 1 with up to 10000 rows, passing the store filter and cache flag
        /// through.
        /// </summary>
        public IEnumerable<MobileProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return GetPagedProductGroups(searchText, 1, 10000, storeIds, invalidateCache);
        }
        /// <summary>
        /// Store ids are joined into one comma-separated string by AggregateQuery, and
        /// invalidateCache is sent as Invalidate.
        /// </summary>
        public IEnumerable<MobileProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return ExecuteCall(client => client.Get(new GetProductGroupsRequest
            {
                SearchText = searchText,
                Stores = AggregateQuery(storeIds),
                Page = page,
                RowCount = rowCount,
                Invalidate = invalidateCache
            }, Session.SessionCancellationToken)).ProductGroups;
        }

        public int GetProductGroupCount(string searchText, int page, int rowCount)
        {
            // Only the search text goes into the count request, and the Count field of the reply
            // is returned.
            return ExecuteCall(client => client.Get(new GetProductGroupsCountRequest
            {
                SearchText = searchText
            }, Session.SessionCancellationToken)).Count;
        }

        /// <summary>
        /// Uploads the raw image bytes with the product reference, name and file name, and returns
        /// the ImageLink from the reply.
        /// </summary>
        public string UpdateProductImage(string productRef, string fileName, string name, string description, Byte[] image, bool enableLinkToViewLargerImage)
        {
            return ExecuteCall(client => client.Post(new UpdateProductImageRequest
            {
                ProductRef = productRef,
                Name = name,
                FileName = fileName,
                ProductImage = image
            }, Session.SessionCancellationToken)).ImageLink;
        }

        /// <summary>
        /// Posts the new barcode for one stock option and returns the stock options from the reply.
        /// </summary>
        public IEnumerable<MobileStockOption> UpdateBarcode(string productRef, string stockOptionId, string barcode)
        {
            var (updateBarcodeResponse, errResponse) = ExecuteCall(client =>
                client.Post(new UpdateBarcodeRequest
                {
                    ProductRef = productRef,
                    StockOptionId = stockOptionId,
                    Barcode = barcode
                }, Session.SessionCancellationToken));
            
            // Detect duplicate barcode errors, and throw an exception containing the supplied barcode.
            if ( errResponse?.Message?.Contains("supplied barcode is already assigned") == true ) {
                throw new DuplicateBarcodeException(barcode);
            }

            // Checked after the duplicate test so the more specific exception wins. Any other
            // missing reply becomes a general Exception carrying the error message, or a null
            // message when none came back.
            if (updateBarcodeResponse == null)
            {
                throw new Exception(errResponse?.Message);
            }

            return updateBarcodeResponse.StockOptions;
        }

        /// <summary>
        /// Success is read as a null or empty Message on the reply; this call passes no
        /// cancellation token.
        /// </summary>
        public bool UpdateProductSort(IList<MobileProductSort> products, string storeKey, string categoryId)
        {
            var response = ExecuteCall(client => client.Post(new UpdateProductSortRequest
            {
                ProductSort = products,
                StoreKey = storeKey,
                ProductGroupKey = categoryId
            }));

            return string.IsNullOrEmpty(response?.Message);
        }

        /// <summary>
        /// Only the error half of the reply pair is dropped; its presence simply leaves the result
        /// false.
        /// </summary>
        public bool RecordOpenCashDrawer(string storeKey, string paymentMethodId, string providerId)
        {
            var (response, _) = ExecuteCall(client => client.Put(new RecordOpenCashDrawerRequest
            {
                StoreKey = storeKey,
                PaymentMethodId = paymentMethodId,
                ProviderId = providerId
            }));

            // Only an exact, case-sensitive "Success" returns true, so a null reply or any other
            // text gives false.
            if (response?.Result == "Success")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the reply as the sort list for the store and product group, without a
        /// cancellation token.
        /// </summary>
        public IEnumerable<MobileProductSort> GetProductSort(string storeKey, string categoryId)
        {
            return ExecuteCall(client => client.Get(new GetProductSortRequest
            {
                StoreKey = storeKey,
                ProductGroupKey = categoryId
            }));
        }

        /// <summary>
        /// Sends a DELETE for the sort of one store and product group, and treats a null or empty
        /// Message as success.
        /// </summary>
        public bool ClearProductSort(string storeKey, string categoryId)
        {
            var response = ExecuteCall(client => client.Delete(new DeleteProductSortRequest
            {
                StoreKey = storeKey,
                ProductGroupKey = categoryId
            }));

            return (string.IsNullOrEmpty(response?.Message));
        }
        /// <summary>
        /// Unpaged form: page 1 with up to 10000 rows.
        /// </summary>
        public IEnumerable<MobileSchool> GetSchools(string searchText)
        {
            return GetPagedSchools(searchText, 1, 10000);
        }

        /// <summary>
        /// Returns the Schools list from the reply for the requested page.
        /// </summary>
        public IEnumerable<MobileSchool> GetPagedSchools(string searchText, int page, int rowCount)
        {
            return ExecuteCall(client => client.Get(new GetSchoolsRequest
            {
                SearchText = searchText,
                Page = page,
                RowCount = rowCount
            }, Session.SessionCancellationToken)).Schools;
        }

        public int GetSchoolCount(string searchText)
        {
            // Returns the Count field of the reply for the search text.
            return ExecuteCall(client => client.Get(new GetSchoolsCountRequest
            {
                SearchText = searchText
            }, Session.SessionCancellationToken)).Count;
        }

        /// <summary>
        /// Every list filter is flattened by AggregateQuery, so a null or empty list becomes an
        /// empty string. invalidateCache is sent as Invalidate and invalidateApiCache separately as
        /// InvalidateApiCache.
        /// </summary>
        public MobileCatalog GetCatalog(string searchText = null, string barcode = null, int page = 1, int rowCount = 10000, bool districtWide = false, IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null, IList<string> homeRooms = null, IList<string> productGroups = null, bool invalidateCache = false, bool invalidateApiCache = false)
        {
            var response = ExecuteCall(client => client.Get(new GetCatalogRequest
            {
                Stores = AggregateQuery(storeIds),
                Schools = AggregateQuery(schoolIds),
                Grades = AggregateQuery(grades),
                Homerooms = AggregateQuery(homeRooms),
                ProductGroups = AggregateQuery(productGroups),
                SearchText = searchText,
                DistrictWide = districtWide,
                Barcode = barcode,
                Page = page,
                RowCount = rowCount,
                Invalidate = invalidateCache,
                InvalidateApiCache = invalidateApiCache
            }, Session.SessionCancellationToken));

            // A null reply yields an empty MobileCatalog. A reply with a null Catalog or Metadata
            // gets an empty list or a new metadata object in its place.
            if(response == null)
            {
                return new MobileCatalog();
            }

            return new MobileCatalog
            {
                Products = response?.Catalog ?? new List<MobileProductSummary>(),
                Metadata = response?.Metadata ?? new MobileMetadata()
            };
        }

        /// <summary>
        /// Builds the same filter set as GetCatalog without paging or cache flags, and returns the
        /// Count field of the reply.
        /// </summary>
        public int GetProductCount(string searchText, bool districtWide = false, string barcode = null, IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null, IList<string> homeRooms = null, IList<string> productGroups = null)
        {
            return ExecuteCall(client => client.Get(new GetCatalogCountRequest
            {
                Stores = AggregateQuery(storeIds),
                Schools = AggregateQuery(schoolIds),
                Grades = AggregateQuery(grades),
                Homerooms = AggregateQuery(homeRooms),
                ProductGroups = AggregateQuery(productGroups),
                SearchText = searchText,
                DistrictWide = districtWide,
                Barcode = barcode
            }, Session.SessionCancellationToken)).Count;
        }

        /// <summary>
        /// Runs inside Log.Instrument labelled with the method name, and returns the Product from
        /// the reply.
        /// </summary>
        public MobileProduct GetProduct(string productKey, bool invalidateCache = false)
        {
            return Log.Instrument((IYuleLog log) =>
            {
                return ExecuteCall(client => client.Get(new GetProductRequest
                {
                    ProductRef = productKey,
                    Invalidate = invalidateCache
                }, Session.SessionCancellationToken)).Product;
            }, null, nameof(GetProduct));
        }

        /// <summary>
        /// Also instrumented. A null studentId or searchText leaves that filter null in the
        /// request.
        /// </summary>
        public IEnumerable<MobileStockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null)
        {
            return Log.Instrument((IYuleLog log) =>
            {
                return ExecuteCall(client => client.Get(new GetStockOptionsRequest
                {
                    ProductRef = productRef,
                    StudentId = studentId,
                    SearchText = searchText
                }, Session.SessionCancellationToken)).StockOptions;
            }, null, nameof(GetStockOptions));
        }

        public int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null)
        {
            // Uses the same three filters as GetStockOptions and returns the Count field.
            return ExecuteCall(client => client.Get(new GetStockOptionsCountRequest
            {
                ProductRef = productRef,
                StudentId = studentId,
                SearchText = searchText
            }, Session.SessionCancellationToken)).Count;
        }

        public IEnumerable<MobileWebForm> GetWebForms(string productRef)
        {
            // Returns the WebFormFields of the reply for the product.
            return ExecuteCall(client => client.Get(new GetWebFormsRequest { ProductRef = productRef }, Session.SessionCancellationToken)).WebFormFields;
        }

        public int GetWebFormCount(string productRef)
        {
            // Returns the Count of web forms for the product.
            return ExecuteCall(client => client.Get(new GetWebFormsCountRequest { ProductRef = productRef }, Session.SessionCancellationToken)).Count;
        }

        /// <summary>
        /// Cart-based checkout through the containered helper, which probes the API first. The
        /// inner container's Vote, exception, endpoint type and aggregatable response are copied to
        /// the outer container, and the error reply's message becomes MobileCheckout.Error.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(MobilePaymentDetails mobilePaymentDetails, string correlationId, string cartId, string location = null, string promoCodeId = null, string shiftKey = null)
        {

            // If the API is unreachable, the inner container holds Vote Reject and a
            // CommunicationFailureException, and Entity is still the blank FundingResponse created
            // up front. No cancellation token is passed here.
            var response = ExecuteContaineredResponseCall<FundingResponse, ErrorResponse>(client => client.Post(new CheckoutByCartIdRequest
            {
                PaymentMethodDetails = mobilePaymentDetails,
                AppVersion = _platformInfo?.GetAppVersion(),
                DeviceDesc = _platformInfo?.GetDeviceDescription(),
                Location = location,
                CartId = cartId,
                PromoCodeId = promoCodeId,
                ShiftKey = shiftKey
            }));

            // Entity is read with ?. because the tuple helper replaces it with null when only an
            // error came back.
            return new ResponseContainer<MobileCheckout>(
                new MobileCheckout
                {
                    Items = response.Entity?.Items,
                    RedirectUrl = response.Entity?.RedirectUrl,
                    ReturnToSiteUrl = response.Entity?.ReturnToSiteUrl,
                    Error = response.Error?.Message
                })
            {
                // CorrelationId comes from the caller, not from the reply.
                EndpointType = response.EndpointType,
                AggregatableResponse = response.AggregatableResponse,
                Exception = response.Exception,
                Vote = response.Vote,
                CorrelationId = correlationId
            };
        }

        /// <summary>
        /// Splits the ticket list into invoice, product and meal payments via
        /// FundingDetailsHelpers, then delegates to the dictionary-based overload with no cart id.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string correlationId, string location = null, string promoCodeId = null, string shiftKey = null)
        {
            var (invoicePayments, productPayments, mealPayments) = FundingDetailsHelpers.GetFundingDetails(ticketList);

            return Checkout(invoicePayments, productPayments, mealPayments, correlationId, mobilePaymentDetails, location, promoCodeId, shiftKey);
        }

        /// <summary>
        /// Calls ExecuteCall directly without the reachability probe. It reports Vote Accept with a
        /// new AggregatableResponse whether the server answered with success or with an error, so
        /// failure shows only in Error or as an exception thrown by the client.
        /// </summary>
        public ResponseContainer<MobileCheckout> Checkout(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments, string correlationId, MobilePaymentDetails mobilePaymentDetails, string location = null, string promoCodeId = null, string shiftKey = null, string cartId = null)
        {
            // DeviceDesc here is the persisted device unique identifier, not the platform
            // description used by the other overload.
            var (response, errorResponse) = ExecuteCall(client => client.Post(new CheckoutRequest
            {
                FundingDetailsInvoices = invoicePayments,
                FundingDetailsMeals = mealPayments,
                StoreItems = productPayments,
                PaymentMethodDetails = mobilePaymentDetails,
                AppVersion = _platformInfo?.GetAppVersion(),
                DeviceDesc = _persistInfo?.GetDeviceUniqueIdentifier(),
                Location = location,
                PromoCodeId = promoCodeId,
                ShiftKey = shiftKey,
                CartId = cartId,
            }, Session.SessionCancellationToken));

            // Items falls back to the error reply's items, so item details still come back when
            // checkout fails.
            var checkout = new MobileCheckout
            {
                Items = response?.Items ?? errorResponse?.Items,
                RedirectUrl = response?.RedirectUrl,
                ReturnToSiteUrl = response?.ReturnToSiteUrl,
                Error = errorResponse?.Message
            };

            // Exception is fixed to null because any exception from the call would already have
            // propagated out of ExecuteCall before this point.
            var containeredResponse = new ResponseContainer<MobileCheckout>(checkout)
            {
                EndpointType = EndpointType,
                AggregatableResponse = new AggregatableResponse(),
                Exception = null,
                Vote = Vote.Accept,
                CorrelationId = correlationId
            };

            return containeredResponse;
        }

        /// <summary>
        /// Ticket-list form: splits funding details the same way as Checkout, then calls the
        /// dictionary overload.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string cartId = null, string promoCodeId = null)
        {
            var (invoicePayments, productPayments, mealPayments) = FundingDetailsHelpers.GetFundingDetails(ticketList);

            return CheckoutPreview(invoicePayments, productPayments, mealPayments, mobilePaymentDetails, cartId, promoCodeId);
        }

        /// <summary>
        /// Null cart and promo code ids are sent as empty strings. The call uses PUT without a
        /// cancellation token.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments, MobilePaymentDetails mobilePaymentDetails, string cartId = null, string promoCodeId = null)
        {
            var (checkoutPreviewResponse, errResponse) = ExecuteCall(client => client.Put(new CheckoutPreviewRequest
            {
                CartId = cartId ?? string.Empty,
                FundingDetailsInvoices = invoicePayments,
                FundingDetailsMeals = mealPayments,
                StoreItems = productPayments,
                PaymentMethodDetails = mobilePaymentDetails,
                PromoCodeId = promoCodeId ?? string.Empty,
                AppVersion = _platformInfo?.GetAppVersion(),
                DeviceDesc = _platformInfo?.GetDeviceDescription()
            }));

            // An error message becomes the only entry in Errors, with each "Given" replaced by
            // "The"; for example, "Given card is declined" becomes "The card is declined".
            if (errResponse?.Message != null)
            {
                return new MobileCheckoutPreview
                {
                    Errors = new[] { errResponse.Message.Replace("Given", "The") }
                };
            }

            // When promo codes failed, Errors is overwritten with just the first failure's error
            // text, even if the reply carried other errors.
            if (checkoutPreviewResponse?.FailedPromoCodes?.Any() == true)
            {
                checkoutPreviewResponse.Errors = new[] { checkoutPreviewResponse.FailedPromoCodes.FirstOrDefault()?.Error };
            }

            // Null when neither a success reply nor an error message came back.
            return checkoutPreviewResponse;
        }

        /// <summary>
        /// An error message is thrown as an Exception. A reply without PaymentTypes gives a default
        /// MobileAcceptedPaymentMethods, and otherwise each flag is set from the list.
        /// </summary>
        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethods(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> mealPayments)
        {
            var (response, errResponse) = ExecuteCall(client => client.Post(new GetAcceptedPaymentMethodsRequest
            {
                FundingDetailsInvoices = invoicePayments,
                FundingDetailsMeals = mealPayments,
                StoreItems = storeItems,
                AppVersion = _platformInfo.GetAppVersion(),
                DeviceDesc = _platformInfo.GetDeviceDescription()
            }, Session.SessionCancellationToken));

            if (!string.IsNullOrEmpty(errResponse?.Message))
            {
                throw new Exception(errResponse.Message);
            }

            if (response?.PaymentTypes == null)
            {
                return new MobileAcceptedPaymentMethods();
            }

            // Matching is case-insensitive and per whole entry: "VISA" sets IsVisaAccepted, but
            // "visa debit" does not. IsAnyPaymentMethodAccepted is true for any non-empty array,
            // including types not checked here.
            var comparer = StringComparer.InvariantCultureIgnoreCase;

            return new MobileAcceptedPaymentMethods()
            {
                IsVisaAccepted = response.PaymentTypes.Contains("visa", comparer),
                IsDiscoverAccepted = response.PaymentTypes.Contains("discover", comparer),
                IsMasterCardAccepted = response.PaymentTypes.Contains("mastercard", comparer),
                IsAmexCardAccepted = response.PaymentTypes.Contains("amex", comparer),
                IsCashAccepted = response.PaymentTypes.Contains("cash", comparer),
                IsCheckAccepted = response.PaymentTypes.Contains("check", comparer),
                IsAnyPaymentMethodAccepted = response.PaymentTypes.Length != 0
            };
        }

        /// <summary>
        /// Error replies are not examined here. A null reply or null PaymentTypes turns every flag
        /// false through the null-coalescing defaults.
        /// </summary>
        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethodsByCartId(string cartId)
        {
            var response = ExecuteCall(client => client.Post(new GetAcceptedPaymentMethodsByCartIdRequest
            {
                CartId = cartId,
                AppVersion = _platformInfo.GetAppVersion(),
                DeviceDesc = _platformInfo.GetDeviceDescription()
            }, Session.SessionCancellationToken));

            var comparer = StringComparer.InvariantCultureIgnoreCase;

            // For the last flag, a null length compared with > 0 yields false, so a missing list
            // means no method is accepted.
            return new MobileAcceptedPaymentMethods()
            {
                IsVisaAccepted = response?.PaymentTypes?.Contains("visa", comparer) ?? false,
                IsDiscoverAccepted = response?.PaymentTypes?.Contains("discover", comparer) ?? false,
                IsMasterCardAccepted = response?.PaymentTypes?.Contains("mastercard", comparer) ?? false,
                IsAmexCardAccepted = response?.PaymentTypes?.Contains("amex", comparer) ?? false,
                IsCashAccepted = response?.PaymentTypes?.Contains("cash", comparer) ?? false,
                IsCheckAccepted = response?.PaymentTypes?.Contains("check", comparer) ?? false,
                IsAnyPaymentMethodAccepted = response?.PaymentTypes?.Length > 0
            };
        }

        /// <summary>
        /// Posts the receipt text with the email, phone and order key, and discards the reply; no
        /// cancellation token is used.
        /// </summary>
        public void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt)
        {
            ExecuteCall(client => client.Post(new SendEmailRequest
            {
                EmailAddress = emailAddress,
                PhoneNumber = phoneNumber,
                OrderGroupID = orderKey,
                TerminalReceipt = receipt
            }));
        }

        /// <summary>
        /// Sends the device id with either contact, and returns the ValidationCodeStatus from the
        /// reply.
        /// </summary>
        public MobilePasswordResetStatus RequestPasswordValidationCode(string email, string phone, string deviceID)
        {
            return ExecuteCall(client => client.Post(new PasswordResetValidationCodeRequest
            {
                DeviceID = deviceID,
                Email = email,
                PhoneNumber = phone,
            })).ValidationCodeStatus;
        }

        public MobilePasswordResetValidationCodeResult ValidatePasswordResetCode(string deviceID, string code)
        {
            // Submits the code as Pin for the device, and copies the pin status and user login id
            // into a new result.
            var response=  ExecuteCall(client => client.Put(new ValidatePasswordResetCodeRequest
            {
                DeviceID = deviceID,
                Pin = code,
            }));

            return new MobilePasswordResetValidationCodeResult
            {
                PinStatus =response.PinStatus,
                UserLoginID = response.UserLoginID,
            };
        }

        public MobilePasswordResetKey GetPasswordResetKey(string deviceID)
        {
            // Returns the reset key together with its status for the device.
            var response = ExecuteCall(client => client.Post(new GetPasswordResetKeyRequest
            {
                DeviceID = deviceID
            }));

            return new MobilePasswordResetKey
            {
                ResetKey = response.PasswordResetKey,
                Status = response.Status
            };
        }

        public MobilePasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID)
        {
            // Posts the new password with the reset key and device id, and returns the Status from
            // the reply.
            return ExecuteCall(client => client.Post(new PasswordResetRequest
            {
                DeviceID = deviceID,
                NewPassword = password,
                PasswordResetKey = passwordResetKey
            })).Status;
        }

        /// <summary>
        /// Adapts an action into the generic ExecuteCall so an exception thrown inside the action
        /// becomes false. Exceptions raised while building the client or its headers happen outside
        /// the action and still propagate.
        /// </summary>
        private bool ExecuteCall(Action<JsonServiceClient> action, bool requireToken = true)
        {
            return ExecuteCall(client =>
            {
                try
                {
                    action(client);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }, requireToken);
        }

        /// <summary>
        /// Builds a new client on ApiSettings.ApiUrl for every call, with 300 as the second
        /// constructor argument. Headers are added only when absent. A non-empty token argument
        /// replaces the session token, and exceptions from func reach the caller after the finally
        /// block logs the timing.
        /// </summary>
        private T ExecuteCall<T>(Func<JsonServiceClient, T> func, bool requireToken = true, string token = null)
        {
            // One stopwatch is restarted for each stage, so each debug line reports only that
            // stage.
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                stopWatch.Start();
                var client = new JsonServiceClient(_appSettings.ApiSettings.ApiUrl, 300);
                stopWatch.Stop();
                Log.Debug(()=>$"JsonServiceClient ctor elapsed: {stopWatch.ElapsedMilliseconds}", method: nameof(ExecuteCall));

                stopWatch.Restart();
                // The API key header is named "apiKey" here; the Core variants send it as
                // "appAuthorization".
                ApplyApiKeyHeader(client, _appSettings.ApiSettings, "apiKey");
                stopWatch.Stop();
                Log.Debug(()=>$"{nameof(ApplyApiKeyHeader)} elapsed: {stopWatch.ElapsedMilliseconds}", method: nameof(ExecuteCall));

                stopWatch.Restart();
                // Example: with requireToken true and token null, Session.SessionToken is sent;
                // when GetUserDetails passes a token, that value is sent instead.
                if (requireToken && !client.Headers.ContainsKey("token"))
                {
                    if (string.IsNullOrEmpty(token))
                    {
                        client.Headers.Add("token", Session.SessionToken);
                    }
                    else
                    {
                        client.Headers.Add("token", token);
                    }
                }

                // The MFA key is attached only for token-bearing calls and only while the session
                // reports MFA enabled.
                if (requireToken && !client.Headers.ContainsKey("mfaSessionKey") && Session.MFAEnabled)
                {
                    client.Headers.Add("mfaSessionKey", Session.MfaSessionKey);
                }
                stopWatch.Stop();
                Log.Debug(()=>$"Apply token elapsed: {stopWatch.ElapsedMilliseconds}" , method:nameof(ExecuteCall));

                stopWatch.Restart();
                // Restarted just before the callback, so the finally block times only the request
                // itself.
                return func(client);
            }
            finally
            {
                // Runs on both success and exception, so failed calls are still timed and logged.
                stopWatch.Stop();
                Log.Debug(()=>$"callback elapsed: {stopWatch.ElapsedMilliseconds}", method:nameof(ExecuteCall));
            }
        }

        /// <summary>
        /// Core-API counterpart of the bool wrapper: an exception inside the action becomes false,
        /// while setup exceptions still propagate.
        /// </summary>
        private bool ExecuteCoreCall(Action<JsonServiceClient> action, bool requireToken = true)
        {
            return ExecuteCoreCall(client =>
            {
                try
                {
                    action(client);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }, requireToken);
        }

        /// <summary>
        /// Same pattern as ExecuteCall but aimed at CoreApiSettings. The token goes in an
        /// "authorization" header with no MFA key, and requireToken defaults to false, so callers
        /// must opt in to sending a token.
        /// </summary>
        private T ExecuteCoreCall<T>(Func<JsonServiceClient, T> func, bool requireToken = false, string token = null)
        {
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                stopWatch.Start();
                var client = new JsonServiceClient(_appSettings.CoreApiSettings.ApiUrl, 300);
                stopWatch.Stop();
                Log.Debug(()=>$"JsonServiceClient ctor elapsed: {stopWatch.ElapsedMilliseconds}", method: nameof(ExecuteCoreCall));

                stopWatch.Restart();
                ApplyApiKeyHeader(client, _appSettings.CoreApiSettings, "appAuthorization");
                stopWatch.Stop();
                Log.Debug(()=>$"{nameof(ApplyApiKeyHeader)} elapsed: {stopWatch.ElapsedMilliseconds}", method: nameof(ExecuteCoreCall));

                stopWatch.Restart();
                if (requireToken && !client.Headers.ContainsKey("authorization"))
                {
                    if (string.IsNullOrEmpty(token))
                    {
                        client.Headers.Add("authorization", Session.SessionToken);
                    }
                    else
                    {
                        client.Headers.Add("authorization", token);
                    }
                }
                stopWatch.Stop();
                Log.Debug(()=>$"Apply authorization elapsed: {stopWatch.ElapsedMilliseconds}", method:nameof(ExecuteCoreCall));

                stopWatch.Restart();
                return func(client);
            }
            finally
            {
                stopWatch.Stop();
                Log.Debug(()=>$"callback elapsed: {stopWatch.ElapsedMilliseconds}", method:nameof(ExecuteCoreCall));
            }
        }

        /// <summary>
        /// Starts from a blank T with Vote Error. It moves to Reject when the probe fails or func
        /// throws, or to Accept with the result stored as both Entity and AggregatableResponse.
        /// Exceptions are captured in the container rather than thrown, and there is no per-call
        /// token override.
        /// </summary>
        private ResponseContainer<T> ExecuteContaineredResponseCall<T>(Func<JsonServiceClient, T> func, bool requireToken = true) where T : ResponseBase, new()
        {
            var container = new ResponseContainer<T>(new T())
            {
                EndpointType = EndpointType,
                Vote = Vote.Error
            };

            // The HEAD probe runs before any client is created, so an unreachable API costs one
            // request and returns straight away.
            if (!IsRemoteReachable(_appSettings.ApiSettings))
            {
                container.Exception = new CommunicationFailureException();
                container.Vote = Vote.Reject;

                return container;
            }

            try
            {
                var client = new JsonServiceClient(_appSettings.ApiSettings.ApiUrl, 300);
                ApplyApiKeyHeader(client, _appSettings.ApiSettings, "apiKey");
                if (requireToken && !client.Headers.ContainsKey("token"))
                {
                    client.Headers.Add("token", Session.SessionToken);
                }

                if (requireToken && !client.Headers.ContainsKey("mfaSessionKey") && Session.MFAEnabled)
                {
                    client.Headers.Add("mfaSessionKey", Session.MfaSessionKey);
                }

                var result = func(client);

                container.Entity = result;
                container.AggregatableResponse = result;
                container.Vote = Vote.Accept;
            }
            catch (Exception ex)
            {
                container.Exception = ex;
                container.Vote = Vote.Reject;
            }

            return container;
        }

        /// <summary>
        /// Same flow for calls that yield a success and error pair. Item2 becomes Error, so an
        /// error reply without an exception still ends with Vote Accept.
        /// </summary>
        private SELROZO.Anywhere.Service.Common.Models.ResponseContainer<T, TError> ExecuteContaineredResponseCall<T, TError>(Func<JsonServiceClient, (T, TError)> func, bool requireToken = true) where T : ResponseBase, new()
        {
            var container = new Common.Models.ResponseContainer<T, TError>(new T())
            {
                EndpointType = EndpointType,
                Vote = Vote.Error
            };

            if (!IsRemoteReachable(_appSettings.ApiSettings))
            {
                container.Exception = new CommunicationFailureException();
                container.Vote = Vote.Reject;

                return container;
            }

            try
            {
                var client = new JsonServiceClient(_appSettings.ApiSettings.ApiUrl, 300);
                ApplyApiKeyHeader(client, _appSettings.ApiSettings, "apiKey");
                if (requireToken && !client.Headers.ContainsKey("token"))
                {
                    client.Headers.Add("token", Session.SessionToken);
                }

                if (requireToken && !client.Headers.ContainsKey("mfaSessionKey") && Session.MFAEnabled)
                {
                    client.Headers.Add("mfaSessionKey", Session.MfaSessionKey);
                }

                var result = func(client);

                // If the server returned only an error, Entity and AggregatableResponse become
                // null here, replacing the blank T created at the start.
                container.Entity = result.Item1;
                container.AggregatableResponse = result.Item1;
                container.Vote = Vote.Accept;
                container.Error = result.Item2;
            }
            catch (Exception ex)
            {
                container.Exception = ex;
                container.Vote = Vote.Reject;
            }

            return container;
        }

        /// <summary>
        /// Core API version: the API key goes out as "appAuthorization". When a token is required,
        /// the session token is sent under both "token" and "authorization", with no MFA key.
        /// </summary>
        private SELROZO.Anywhere.Service.Common.Models.ResponseContainer<T> ExecuteCoreContaineredResponseCall<T>(Func<JsonServiceClient, T> func, bool requireToken = true) where T : ResponseBase, new()
        {
            var container = new SELROZO.Anywhere.Service.Common.Models.ResponseContainer<T>(new T())
            {
                EndpointType = EndpointType,
                Vote = Vote.Error
            };

            if (!IsRemoteReachable(_appSettings.ApiSettings))
            {
                container.Exception = new CommunicationFailureException();
                container.Vote = Vote.Reject;

                return container;
            }

            try
            {
                var client = new JsonServiceClient(_appSettings.CoreApiSettings.ApiUrl, 300);
                ApplyApiKeyHeader(client, _appSettings.CoreApiSettings, "appAuthorization");
                if (requireToken && !client.Headers.ContainsKey("token"))
                {
                    client.Headers.Add("token", Session.SessionToken);
                }

                if (requireToken && !client.Headers.ContainsKey("authorization"))
                {
                    client.Headers.Add("authorization", Session.SessionToken);
                }

                var result = func(client);

                container.Entity = result;
                container.AggregatableResponse = result;
                container.Vote = Vote.Accept;
            }
            catch (Exception ex)
            {
                container.Exception = ex;
                container.Vote = Vote.Reject;
            }

            return container;
        }

        /// <summary>
        /// Adds nothing when the key is null or empty, or when the header already exists, so a
        /// client never gets the key twice.
        /// </summary>
        private void ApplyApiKeyHeader(JsonServiceClient client, IApiSettings apiSettings, string headerName)
        {
            if (!string.IsNullOrEmpty(apiSettings.ApiKey) && !client.Headers.ContainsKey(headerName))
            {
                client.Headers.Add(headerName, apiSettings.ApiKey);
            }
        }

        /// <summary>
        /// Joins with commas and no spaces or escaping: ["a","b","c"] gives "a,b,c", a single item
        /// is returned unchanged, and null or empty gives an empty string.
        /// </summary>
        private string AggregateQuery(IList<string> list)
        {
            if (list == null || !list.Any())
            {
                return string.Empty;
            }

            return list.Aggregate((a, b) => a + "," + b);
        }

        /// <summary>
        /// Sends a HEAD request to the API base URL, and only a 200 OK counts as reachable. Any
        /// exception returns false, including the WebException that HttpWebRequest raises for error
        /// statuses or timeouts.
        /// </summary>
        private bool IsRemoteReachable(IApiSettings apiSettings)
        {
            try
            {
                var request = (HttpWebRequest)HttpWebRequest.Create(apiSettings.ApiUrl);
                request.Method = "HEAD";
                // The using block releases the response connection before the result is returned.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    return response?.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region Shift
        /// <summary>
        /// Returns the shift inside the reply, or null when no reply came back.
        /// </summary>
        public MobileShift GetShiftByKey(string shiftKey)
        {
            var mobileShiftResponse = ExecuteCall(client => client.Get(new GetShiftByKeyRequest
            {
                ShiftKey = shiftKey
            }, Session.SessionCancellationToken));

            return mobileShiftResponse?.MobileShift;

        }

        /// <summary>
        /// The start date is sent as UTC in the round-trip "o" format. The returned dates are moved
        /// to local time before the list is handed back, and a null reply or list gives an empty
        /// list.
        /// </summary>
        public IEnumerable<MobileShift> GetShifts(DateTime startDate, string deviceName)
        {
            var response = ExecuteCall(client => client.Get(new GetShiftsRequest
            {
                StartDate = startDate.ToUniversalTime().ToString("o"),
                DeviceName = deviceName
            }, Session.SessionCancellationToken));

            // ToLocalTime treats a DateTime of unspecified kind as UTC. A null end date stays
            // null.
            response?.Items?.ToList().ForEach(x => {
                x.StartingDate = x.StartingDate.ToLocalTime();
                x.EndingDate = x.EndingDate?.ToLocalTime();
            });

            return response?.Items ?? new List<MobileShift>();
        }

        /// <summary>
        /// PUTs the whole shift, including close-out totals, sales breakdown and CloseOutEntireDay.
        /// ShiftKey is sent as both ShiftId and ShiftKey, and dates are converted to UTC round-trip
        /// text.
        /// </summary>
        public MobileShiftStartEndResult CloseOutShift(string token, MobileShift mobileShift)
        {
            return ExecuteCall(client => client.Put(new PostShiftRequest
            {
                ShiftId = mobileShift.ShiftKey,
                ShiftKey = mobileShift.ShiftKey,
                Name = mobileShift.Name,
                PhoneNumber = mobileShift.PhoneNumber,
                StartingDate = mobileShift.StartingDate.ToUniversalTime().ToString("o"),
                EndingDate = mobileShift.EndingDate?.ToUniversalTime().ToString("o"),
                Notes = mobileShift.Notes,
                MobileShiftCurrencies = mobileShift.MobileShiftCurrencies,
                ShiftClosed = mobileShift.ShiftClosed,
                CloseOut = mobileShift.CloseOut,
                StartingCash = mobileShift.StartingCash,
                TotalAmount = mobileShift.TotalAmount,
                ShortAmount = mobileShift.ShortAmount,
                EndingCheckAmount = mobileShift.EndingCheckAmount,
                EndingCheckCount = mobileShift.EndingCheckCount,
                DeviceName = mobileShift.DeviceName,
                ExpectedEndCash = mobileShift.ExpectedEndCash,
                ExpectedEndCheck = mobileShift.ExpectedEndCheck,
                TaxableSales  = mobileShift.TaxableSales ,
                NonTaxableSales = mobileShift.NonTaxableSales ,
                TotalSalesBeforeTax= mobileShift.TotalSalesBeforeTax,
                SalesTax= mobileShift.SalesTax,
                TotalSaleswithTax= mobileShift.TotalSaleswithTax,
                SalesTag = mobileShift.SalesTag,
                CloseOutEntireDay=mobileShift.CloseOutEntireDay

            }, Session.SessionCancellationToken));
        }

        /// <summary>
        /// A null ShiftKey starts a new shift by POST with no id or end date. Otherwise the shift
        /// is updated by PUT with its id and end date, but without the close-out totals that
        /// CloseOutShift sends.
        /// </summary>
        public MobileShiftStartEndResult StartEndShift(MobileShift mobileShift)
        {
            if (mobileShift.ShiftKey == null)
            {
                return ExecuteCall(client => client.Post(new PostShiftRequest
                {
                    Name = mobileShift.Name,
                    PhoneNumber = mobileShift.PhoneNumber,
                    StartingDate = mobileShift.StartingDate.ToUniversalTime().ToString("o"),
                    Notes = mobileShift.Notes,
                    ShiftClosed = mobileShift.ShiftClosed,
                    StartingCash = mobileShift.StartingCash,
                    MobileShiftCurrencies = mobileShift.MobileShiftCurrencies,
                    DeviceName = mobileShift.DeviceName,
                    SalesTag = mobileShift.SalesTag
                }, Session.SessionCancellationToken));
            }
            else
            {
                return ExecuteCall(client => client.Put(new PostShiftRequest
                {
                    ShiftId = mobileShift.ShiftKey,
                    ShiftKey = mobileShift.ShiftKey,
                    Name = mobileShift.Name,
                    PhoneNumber = mobileShift.PhoneNumber,
                    StartingDate = mobileShift.StartingDate.ToUniversalTime().ToString("o"),
                    EndingDate = mobileShift.EndingDate?.ToUniversalTime().ToString("o"),
                    Notes = mobileShift.Notes,
                    MobileShiftCurrencies = mobileShift.MobileShiftCurrencies,
                    ShiftClosed = mobileShift.ShiftClosed,
                    StartingCash = mobileShift.StartingCash,
                    DeviceName = mobileShift.DeviceName,
                    SalesTag = mobileShift.SalesTag

                }, Session.SessionCancellationToken));
            }
        }

        #endregion

        #region User Details
        /// <summary>
        /// A non-empty token replaces the session token in the header, so details can be fetched
        /// for a token that differs from Session.SessionToken.
        /// </summary>
        public MobileUserDetails GetUserDetails(string token = null)
        {
            return ExecuteCall(client => client.Get(new GetUserDetailsRequest(), Session.SessionCancellationToken), token: token);
        }
        #endregion

        #region Payments
        public IEnumerable<MobilePayment> GetPayments(string startDate)
        {
            // The start date string is passed through unchanged, and the items list from the reply
            // is returned.
            return ExecuteCall(client => client.Get(new GetPaymentsRequest
            {
                CreatedDateStart = startDate
            }, Session.SessionCancellationToken)).items;
        }

        public IEnumerable<MobilePayment> GetPaymentsByOrderGroupId(string orderGroupId)
        {
            // Returns all payment items for the order group id.
            return ExecuteCall(client => client.Get(new GetPaymentsByOrderGroupIdRequest
            {
                OrderGroupId = orderGroupId
            }, Session.SessionCancellationToken)).items;
        }

        /// <summary>
        /// Returns the first payment item of the order, or null when the list is empty.
        /// </summary>
        public MobilePayment GetPaymentByOrder(string orderId)
        {
            return ExecuteCall(client => client.Get(new GetPaymentItemsRequest
            {
                OrderId = orderId
            }, Session.SessionCancellationToken)).items.FirstOrDefault();
        }

        /// <summary>
        /// Refunds either the whole payment or only the selected items, and updates the caller's
        /// payment object afterwards. Any exception becomes a result with Result 2, Type "Payment"
        /// and the exception message.
        /// </summary>
        public MobileRefundOrderResult PaymentRefund(MobilePayment payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword)
        {
            try
            {
                // For partial refunds, only selected items are sent, each reduced to its ItemRef;
                // full refunds send RefundItems as null. Admin credentials travel in the request
                // body.
                var (refundResponse, errResponse) = ExecuteCall(client => client.Post(new PostRefundRequest
                {
                    PaymentId = payments.PaymentId,
                    RefundFullAmount = refundFullAmount,
                    RefundReason = refundReason,
                    RefundItems = refundFullAmount ? null :
                                           payments?.PaymentItems.Where(x => x.IsTransactionItemSelected)
                                          .Select(x => new MobileRefundItem
                                          {
                                              ItemRef = x.ItemRef
                                          }),
                    AdminUserName = adminUserName,
                    AdminPassword = adminPassword,
                }, Session.SessionCancellationToken));

                if (refundResponse != null)
                {
                    // Example: a partial refund of selected items A and B, with a reply listing
                    // any item whose CanBeRefunded is false, marks A and B as non-refundable and
                    // deselects them; unselected items keep their flags.
                    if (refundResponse?.Item?.PaymentItems?.Any(x => !x.CanBeRefunded) == true)
                    {
                        if (refundFullAmount)
                        {
                            payments.PaymentItems.ToList().ForEach(x =>
                            {
                                x.CanBeRefunded = false;
                                x.IsTransactionItemSelected = false;
                            });
                        }
                        else
                        {
                            payments.PaymentItems.Where(x => x.IsTransactionItemSelected).ToList().ForEach(x =>
                            {
                                x.CanBeRefunded = false;
                                x.IsTransactionItemSelected = false;
                            });
                        }

                    }

                }

                // An error reply takes precedence and leaves the payment object out of the result.
                if (errResponse != null)
                {
                    return new MobileRefundOrderResult
                    {
                        Result = errResponse.Result,
                        Message = errResponse.Message
                    };
                }

                // Returns the same payment object the caller passed in, now with any updated item
                // flags.
                return new MobileRefundOrderResult
                {
                    Payments = payments,
                    Message = refundResponse.Message,
                    Result = refundResponse.Result,
                    Type = refundResponse.Type

                };
            }
            catch (Exception ex)
            {
                return new MobileRefundOrderResult
                {
                    Payments = null,
                    Message = ex.Message,
                    Result = 2,
                    Type = "Payment"
                };
            }
        }
        #endregion

        #region Receipt
        /// <summary>
        /// Failures are logged and replaced by a contact info holding only the requested key. The
        /// call carries no cancellation token.
        /// </summary>
        public MobileReceiptContactInfo GetReceiptContactInfo(string ccKey)
        {
            try
            {
                return ExecuteCall(client => client.Post(new ReceiptContactInfoRequest
                {
                    CcKey = ccKey
                })).Item;
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] GetReceiptContactInfo Error: ", ex, method: nameof(GetReceiptContactInfo));
                return new MobileReceiptContactInfo
                {
                    Cckey = ccKey,
                };
            }
        }

        /// <summary>
        /// On failure the error is logged and an empty contact info is returned.
        /// </summary>
        public MobileReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber)
        {
            try
            {
                return ExecuteCall(client => client.Post(new UpdateReceiptContactInfoRequest
                {
                    CcKey = ccKey,
                    Email = email,
                    PhoneNumber = phoneNumber
                })).Item;
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] UpdateReceiptContactInfo Error: ", ex, method: nameof(UpdateReceiptContactInfo));
                return new MobileReceiptContactInfo();
            }
        }
        #endregion

        #region Feature Flags
        /// <summary>
        /// A null reply or null list gives an empty list, and so does any exception, which is
        /// logged.
        /// </summary>
        public IEnumerable<MobileFeatureFlag> GetFeatureFlags(string clientKey = null)
        {
            try
            {
                return ExecuteCall(client => client.Get(new GetFeatureFlagsRequest
                {
                    ClientKey = clientKey,
                })
                    )?.FeatureFlags ?? new List<MobileFeatureFlag>();
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] GetFeatureFlags Error: ", ex, method: nameof(GetFeatureFlags));
                return new List<MobileFeatureFlag>();
            }
        }

        /// <summary>
        /// On failure the flag name is echoed back with an empty Value, and the error is logged
        /// instead of thrown.
        /// </summary>
        public MobileFeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null)
        {
            try
            {
                var response = ExecuteCall(client => client.Get(new GetFeatureFlagRequest
                {
                    FeatureFlag = featureFlag,
                    ClientKey = clientKey,
                })
                );

                // Reading fields from a null reply throws, so that case also ends in the fallback
                // below.
                return new MobileFeatureFlag
                {
                    FeatureFlag = response.FeatureFlag,
                    Value = response.Value
                };
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] GetFeatureFlag Error: ", ex, method: nameof(GetFeatureFlag));
                return new MobileFeatureFlag
                {
                    FeatureFlag = featureFlag,
                    Value = ""
                };
            }
        }
        #endregion

        #region Product
        /// <summary>
        /// Only the product payments from the ticket list are sent as StoreItems; the invoice and
        /// meal parts are dropped.
        /// </summary>
        public MobileProductStudent GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            try
            {
                var (_, productPayments, _) = FundingDetailsHelpers.GetFundingDetails(ticketList);

                return ExecuteCall(client => client.Post(new GetProductStudentDataResquest
                {
                    StudentKey = studentKey,
                    ProductKey = productKey,
                    StoreItems = productPayments
                }, Session.SessionCancellationToken));
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] GetProductStudentData Error: ", ex, method: nameof(GetProductStudentData));
                return new MobileProductStudent();
            }
        }
        #endregion

        #region ShiftUserDetails
        /// <summary>
        /// Reads up to 100 client properties as shift users. A null reply gives null, while an
        /// exception gives an empty list.
        /// </summary>
        public IEnumerable<MobileShiftUser> GetShiftUsers()
        {
            try
            {
                return ExecuteCall(client => client.Get(new GetClientPropertiesRequest
                {
                    RowCount = 100
                }, Session.SessionCancellationToken))?.Items;
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] GetShiftUsers Error: ", ex, method: nameof(GetShiftUsers));
                return new List<MobileShiftUser>();
            }
        }
        #endregion
        #region AddShiftUserDetail
        /// <summary>
        /// Posts the name, value and admin credentials. When the success reply is null, the error
        /// reply's Result and Message are copied into a new result, and any exception is logged and
        /// yields an empty result.
        /// </summary>
        public MobileAddShiftUserResult AddShiftUser(ShiftUser shiftUser)
        {
            try
            {
                var (obj, error) = ExecuteCall(client =>
                                                            client.Post(new AddClientPropertyRequest
                                                            {
                                                                Name = shiftUser.Name,
                                                                Value = shiftUser.Value,
                                                                AdminUserName = shiftUser.AdminUserName,
                                                                AdminPassword = shiftUser.AdminPassword
                                                            })
                                                            );
                var result = obj;
                if (result == null)
                {
                    result = new MobileAddShiftUserResult();
                    result.Result = error.Result;
                    result.Message = error.Message;
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(() => "[RemoteEndpoint] AddShiftUser Error: ", ex, method: nameof(AddShiftUser));
                return new MobileAddShiftUserResult();
            }
        }
        #endregion
        #region DeletedShiftUser
        /// <summary>
        /// Mirrors AddShiftUser, posting only the name and admin credentials, and reuses the same
        /// result type and error fallback.
        /// </summary>
        public MobileAddShiftUserResult DeleteShiftUser(ShiftUser shiftUser)
        {

            try
            {
                var (obj, error) = ExecuteCall(client =>
                                                            client.Post(new DeleteClientPropertyRequest
                                                            {
                                                                Name = shiftUser.Name,
                                                                AdminUserName = shiftUser.AdminUserName,
                                                                AdminPassword = shiftUser.AdminPassword
                                                            })
                                                            );
                var result = obj;
                if (result == null)
                {
                    result = new MobileAddShiftUserResult();
                    result.Result = error.Result;
                    result.Message = error.Message;
                }

                return result;

            }
            catch (Exception ex)
            {

                Log.Error(() => "[RemoteEndpoint] AddShiftUser Error: ", ex, method: nameof(DeleteShiftUser));
                return new MobileAddShiftUserResult();
            }
        }
        #endregion

        #region EOD Sales Summary
        /// <summary>
        /// Condenses per-payment-code subtotals into one summary. The sales figures are sums over
        /// all rows, cash and check come from the first row with that code, and credit card is the
        /// sum of every other row.
        /// </summary>
        public MobileEODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate)
        {
            MobileEODSalesSummary result = new MobileEODSalesSummary();
            var response = ExecuteCall(client => client.Get(new GetPaymentSubtotalsRequest
            {
                ShiftKey = shiftKey,
                DeviceName = deviceName,
                CreatedDateStart = startDate
            }, Session.SessionCancellationToken))?.Items;

            // A null or empty subtotal list returns the blank summary created above.
            if (response != null && response.Count() > 0)
            {
                var cashResponse = response != null ? response?.Where(x => x.PaymentCode == "cash") : null;
                // Example: rows cash 50, check 20, visa 30 and amex 10 (TotalSaleswithTax) give
                // Cash 50, Check 20, CreditCard 40 and TotalPayments 110.
                decimal cash = cashResponse?.FirstOrDefault() != null ? cashResponse?.FirstOrDefault()?.TotalSaleswithTax ?? 0 : 0;
                var checkResponse = response != null ?  response?.Where(x => x.PaymentCode == "check") : null;
                decimal check = checkResponse?.FirstOrDefault() != null ? checkResponse?.FirstOrDefault()?.TotalSaleswithTax ?? 0 : 0;
                // Codes are compared case-sensitively, so a row coded "Cash" would be counted
                // under credit card.
                var creditCardResponse = response != null ? response?.Where(x => x.PaymentCode != "cash" && x.PaymentCode != "check") : null;
                decimal creditCard = creditCardResponse?.FirstOrDefault() != null ? creditCardResponse?.Sum(t => t.TotalSaleswithTax) ?? 0 : 0;

                // MobileCheckDetail is taken from the first "check" row, and is null when there is
                // none.
                result = new MobileEODSalesSummary
                {
                    TaxableSales = response?.Sum(x => x.TaxableSales) ?? 0,
                    NonTaxableSales = response?.Sum(x => x.NonTaxableSales) ?? 0,
                    SalesTax = response?.Sum(x => x.SalesTax) ?? 0,
                    TotalSalesBeforeTax = response?.Sum(x => x.TotalSalesBeforeTax) ?? 0,
                    TotalSalesWithTax = response?.Sum(x => x.TotalSaleswithTax) ?? 0,
                    Cash = cash,
                    MobileCheckDetail = response != null ? response?.Where(x => x.PaymentCode == "check")?.FirstOrDefault()?.MobileCheckDetail : null,
                    Check = check,
                    CreditCard = creditCard,
                    TotalPayments = cash + check + creditCard
                };
            }

            return result;
        }
        #endregion

    }
}
