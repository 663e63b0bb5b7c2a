// Stands in for the real back-end server: sessions, MFA, identity providers, password reset, user details,
// feature flags and the district. Codes "sent" by e-mail or text are written to the console.
using System.Security.Cryptography;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;

namespace Backend
{
    public static class SessionRoutes
    {
        private const string Api = "/mobilepay/3.0/";

        public static void Map(WebApplication app, State state)
        {
            // LoginRequest: Basic authorization; an MFA user without a verified mfaSessionKey gets a token but no key.
            app.MapPost(Api + "sessions", (HttpContext context) =>
            {
                var user = Wire.Authenticate(state, context.Header("Authorization"));
                return Wire.Json(Answer(state, NewSession(state, user), context.Header("MfaSessionKey")));
            });

            // TokenRequest: the remember-me (or current) token renews the session's app token.
            app.MapPut(Api + "sessions", (HttpContext context) =>
            {
                var token = context.Header("Token");
                if (token == null || !state.Sessions.TryGetValue(token, out var session))
                {
                    throw new ApiError(401, "Your token has expired. Please login again.");
                }

                if (session.User.Locked)
                {
                    throw new ApiError(400, "Account locked. Please reset your password.", 0);
                }

                session.AppToken = NewKey();
                var login = Answer(state, session, context.Header("MfaSessionKey"));
                return Wire.Json(new MobileLogin { Token = login.Token, MfaSessionKey = login.MfaSessionKey, UserDetails = login.UserDetails, AppToken = login.AppToken });
            });

            app.MapDelete(Api + "sessions", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                state.Sessions.Remove(session.Token);
                return Wire.Json(new LogoutResponse { Result = 1 });
            });

            app.MapGet(Api + "idphints", (HttpContext context) =>
                Wire.Json(state.FindUser(context.Query("username"))?.IdentityProviders ?? new List<MobileIdentityProvider>()));

            app.MapPost(Api + "sessions/sendMFACode", (HttpContext context) =>
            {
                var user = Wire.Authenticate(state, context.Header("authorization"));
                var byText = context.Header("type") is string type && !type.Equals("Email", StringComparison.OrdinalIgnoreCase);
                var request = new MfaRequest { RequestId = NewKey(), User = user, Code = NewCode(), Expires = DateTime.UtcNow.AddMinutes(10) };
                state.MfaRequests[request.RequestId] = request;
                Console.WriteLine(byText
                    ? $"[backend] MFA code {request.Code} for {user.LoginId} sent by text to {user.PhoneNumber}"
                    : $"[backend] MFA code {request.Code} for {user.LoginId} sent by e-mail to {user.Email}");
                return Wire.Json(new MfaResponse { Result = "Success", RequestId = request.RequestId });
            });

            app.MapPost(Api + "sessions/verifyMFACode", (HttpContext context) =>
            {
                var user = Wire.Authenticate(state, context.Header("authorization"));
                var body = context.Body<VerifyMfaCodeRequest>();
                if (body.RequestId == null || !state.MfaRequests.TryGetValue(body.RequestId, out var request)
                    || request.User != user || request.Expires < DateTime.UtcNow || request.Code != body.MfaCode?.Trim())
                {
                    throw new ApiError(400, "The verification code is not valid.", 0);
                }

                state.MfaRequests.Remove(body.RequestId);
                var key = NewKey();
                user.MfaSessionKeys.Add(key);
                return Wire.Json(Answer(state, NewSession(state, user), key));
            });

            app.MapGet(Api + "users", (HttpContext context) =>
            {
                var user = context.SignedIn(state).User;
                return Wire.Json(new MobileUserDetails
                {
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    UserKey = user.UserKey,
                    UserGuid = user.UserKey,
                    ClientKey = state.Seed.District.DistrictSID,
                    ClientID = state.Seed.District.DistrictSID,
                    RoleId = user.Role,
                    BaseRoleId = user.Role,
                    LoginId = user.LoginId
                });
            });

            app.MapGet(Api + "featureFlags/list", () =>
                Wire.Json(new GetFeatureFlagsResponse
                {
                    ResultCode = "Success",
                    FeatureFlags = state.Seed.FeatureFlags.Select(f => new MobileFeatureFlag { FeatureFlag = f.Key, Value = f.Value }).ToList()
                }));

            app.MapGet(Api + "featureFlags/single", (HttpContext context) =>
            {
                var name = context.Query("featureFlag") ?? string.Empty;
                if (!state.Seed.FeatureFlags.TryGetValue(name, out var value))
                {
                    throw new ApiError(404, $"Feature flag {name} not found.");
                }

                return Wire.Json(new GetFeatureFlagResponse { ResultCode = "Success", FeatureFlag = name, Value = value });
            });

            app.MapGet(Api + "districts", (HttpContext context) =>
            {
                context.SignedIn(state);
                var district = state.Seed.District;
                return Wire.Json(new MobileDistrict
                {
                    DistrictName = district.DistrictName,
                    StreetLine1 = district.StreetLine1,
                    StreetLine2 = district.StreetLine2,
                    City = district.City,
                    State = district.State,
                    Zip = district.Zip,
                    DistrictSID = district.DistrictSID,
                    SalesTax = district.SalesTax,
                    IsBackAcctEnabled = district.IsBackAcctEnabled,
                    MealPaymentModel = district.MealPaymentModel,
                    ProductPaymentMethods = district.ProductPaymentMethods,
                    AssociatedSchools = state.Seed.Schools
                });
            });

            // The identity provider's sign-in page (a provider's Url under ver2/keyssomobilev2, as the app opens it):
            // a user of that provider signs in and the browser goes back to the app (application=<scheme>) with the
            // session token.
            app.MapGet("/ver2/keyssomobilev2/{idp}", (string idp) => Results.Content(
                "<html><body><form method=\"post\"><input name=\"username\"/><input name=\"password\" type=\"password\"/>"
                + "<button type=\"submit\">Sign in</button></form></body></html>", "text/html"));

            app.MapPost("/ver2/keyssomobilev2/{idp}", (HttpContext context, string idp) =>
            {
                var form = System.Web.HttpUtility.ParseQueryString(context.Items["body"] as string ?? string.Empty);
                var user = Wire.CheckPassword(state, form["username"], form["password"]);
                if (!user.IdentityProviders.Any(p => p.Id == idp))
                {
                    throw new ApiError(403, $"{user.LoginId} does not sign in through {idp}.");
                }

                return Results.Redirect($"{context.Query("application") ?? "msbanywhere"}://sso?token={NewSession(state, user).Token}");
            });

            MapPasswordReset(app, state);
        }

        private static void MapPasswordReset(WebApplication app, State state)
        {
            // A pin goes to the user found by e-mail or phone and is kept per device.
            app.MapPost(Api + "users/passwords/pin", (HttpContext context) =>
            {
                var body = context.Body<PasswordResetValidationCodeRequest>();
                var phone = Digits(body.PhoneNumber);
                var user = state.Seed.Users.FirstOrDefault(u =>
                    (!string.IsNullOrEmpty(body.Email) && string.Equals(u.Email, body.Email.Trim(), StringComparison.OrdinalIgnoreCase))
                    || (phone.Length > 0 && Digits(u.PhoneNumber).EndsWith(phone)));
                if (user == null || string.IsNullOrEmpty(body.DeviceID))
                {
                    return Wire.Json(new PasswordResetValidationCodeResponse { Result = 1, ValidationCodeStatus = MobilePasswordResetStatus.Failed });
                }

                var reset = new PasswordReset { User = user, Pin = NewCode(), Expires = DateTime.UtcNow.AddMinutes(15) };
                state.PasswordResets[body.DeviceID] = reset;
                Console.WriteLine(string.IsNullOrEmpty(body.Email)
                    ? $"[backend] password reset pin {reset.Pin} for {user.LoginId} sent by text to {user.PhoneNumber}"
                    : $"[backend] password reset pin {reset.Pin} for {user.LoginId} sent by e-mail to {user.Email}");
                return Wire.Json(new PasswordResetValidationCodeResponse { Result = 1, ValidationCodeStatus = MobilePasswordResetStatus.Sent });
            });

            // Three wrong pins lock the reset out.
            app.MapPut(Api + "users/passwords/pin", (HttpContext context) =>
            {
                var body = context.Body<ValidatePasswordResetCodeRequest>();
                if (body.DeviceID == null || !state.PasswordResets.TryGetValue(body.DeviceID, out var reset) || reset.Expires < DateTime.UtcNow)
                {
                    return Wire.Json(new ValidatePasswordResetCodeResponse { Result = 1, PinStatus = MobilePasswordResetStatus.Expired });
                }

                if (reset.Attempts >= 3)
                {
                    return Wire.Json(new ValidatePasswordResetCodeResponse { Result = 1, PinStatus = MobilePasswordResetStatus.LockedOut });
                }

                if (reset.Pin != body.Pin?.Trim())
                {
                    reset.Attempts++;
                    return Wire.Json(new ValidatePasswordResetCodeResponse
                    {
                        Result = 1,
                        PinStatus = reset.Attempts >= 3 ? MobilePasswordResetStatus.LockedOut : MobilePasswordResetStatus.Failed
                    });
                }

                reset.Validated = true;
                return Wire.Json(new ValidatePasswordResetCodeResponse { Result = 1, PinStatus = MobilePasswordResetStatus.Processed, UserLoginID = reset.User.LoginId });
            });

            app.MapPost(Api + "users/passwords/securityQuestion", (HttpContext context) =>
            {
                var body = context.Body<GetPasswordResetKeyRequest>();
                if (body.DeviceID == null || !state.PasswordResets.TryGetValue(body.DeviceID, out var reset) || !reset.Validated)
                {
                    return Wire.Json(new GetPasswordResetKeyResponse { Result = 1, Status = MobilePasswordResetStatus.Failed });
                }

                reset.ResetKey = NewKey();
                return Wire.Json(new GetPasswordResetKeyResponse { Result = 1, PasswordResetKey = reset.ResetKey, Status = MobilePasswordResetStatus.Processed });
            });

            app.MapPost(Api + "users/passwords/reset", (HttpContext context) =>
            {
                var body = context.Body<PasswordResetRequest>();
                if (body.DeviceID == null || !state.PasswordResets.TryGetValue(body.DeviceID, out var reset)
                    || reset.ResetKey == null || reset.ResetKey != body.PasswordResetKey || string.IsNullOrEmpty(body.NewPassword))
                {
                    return Wire.Json(new PasswordResetResponse { Result = 1, Status = MobilePasswordResetStatus.Failed });
                }

                state.PasswordResets.Remove(body.DeviceID);
                reset.User.Password = body.NewPassword;
                reset.User.Locked = false;
                reset.User.FailedLogins = 0;
                Console.WriteLine($"[backend] password of {reset.User.LoginId} reset");
                return Wire.Json(new PasswordResetResponse { Result = 1, Status = MobilePasswordResetStatus.Processed });
            });
        }

        private static Session NewSession(State state, User user)
        {
            var session = new Session { Token = NewKey(), AppToken = NewKey(), User = user };
            state.Sessions[session.Token] = session;
            return session;
        }

        /// <summary>A user who needs MFA gets an mfaSessionKey only when the one sent is already verified; others always get one.</summary>
        private static LoginResponse Answer(State state, Session session, string mfaSessionKey)
        {
            var user = session.User;
            string key = null;
            if (!string.IsNullOrEmpty(mfaSessionKey) && user.MfaSessionKeys.Contains(mfaSessionKey))
            {
                key = mfaSessionKey;
            }
            else if (!Wire.NeedsMfa(state, user))
            {
                key = NewKey();
                user.MfaSessionKeys.Add(key);
            }

            return new LoginResponse
            {
                Result = 1,
                Token = session.Token,
                AppToken = session.AppToken,
                MfaSessionKey = key,
                UserDetails = new VerificationDetails { Email = user.Email, PhoneNumber = user.PhoneNumber }
            };
        }

        private static string NewKey() => Guid.NewGuid().ToString("N");

        private static string NewCode() => RandomNumberGenerator.GetInt32(0, 1000000).ToString("000000");

        private static string Digits(string text) => new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
    }
}
