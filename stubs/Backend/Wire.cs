// Stands in for the real back-end server: reading requests and writing answers the way JsonServiceClient expects
// (Newtonsoft JSON with the app's own models; an error is a non-success status with { Result, Message }; 401 = not signed in).
using System.Globalization;
using System.Text;
using Newtonsoft.Json;

namespace Backend
{
    public class ApiError : Exception
    {
        public ApiError(int status, string message, int result = 2)
            : base(message)
        {
            Status = status;
            Result = result;
        }

        public int Status { get; }

        public int Result { get; }
    }

    public static class Wire
    {
        public static IResult Json(object answer) =>
            Results.Text(JsonConvert.SerializeObject(answer), "application/json", Encoding.UTF8);

        public static IResult Json(object answer, int status) =>
            Results.Text(JsonConvert.SerializeObject(answer), "application/json", Encoding.UTF8, status);

        public static T Body<T>(this HttpContext context) where T : new() =>
            JsonConvert.DeserializeObject<T>(context.Items["body"] as string ?? string.Empty) ?? new T();

        public static string Query(this HttpContext context, string name) =>
            context.Request.Query.TryGetValue(name, out var value) && !string.IsNullOrEmpty(value) ? value.ToString() : null;

        public static List<string> QueryList(this HttpContext context, string name) =>
            context.Query(name)?.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList() ?? new List<string>();

        public static int QueryInt(this HttpContext context, string name, int fallback) =>
            int.TryParse(context.Query(name), out var value) && value > 0 ? value : fallback;

        public static bool QueryBool(this HttpContext context, string name) =>
            bool.TryParse(context.Query(name), out var value) && value;

        public static DateTime? QueryDate(this HttpContext context, string name) =>
            DateTime.TryParse(context.Query(name), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var value) ? value : null;

        public static string Header(this HttpContext context, string name) =>
            context.Request.Headers.TryGetValue(name, out var value) && !string.IsNullOrEmpty(value) ? value.ToString() : null;

        public static IEnumerable<T> Page<T>(this IEnumerable<T> items, HttpContext context) =>
            items.Skip((context.QueryInt("page", 1) - 1) * context.QueryInt("rowCount", 10000)).Take(context.QueryInt("rowCount", 10000));

        public static string Money(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);

        public static decimal Round(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);

        /// <summary>The signed-in session of the request's token header; a user under MFA also needs a verified mfaSessionKey.</summary>
        public static Session SignedIn(this HttpContext context, State state)
        {
            var token = context.Header("token");
            if (token == null || !state.Sessions.TryGetValue(token, out var session))
            {
                throw new ApiError(401, "Your token has expired. Please login again.");
            }

            if (NeedsMfa(state, session.User) && !session.User.MfaSessionKeys.Contains(context.Header("mfaSessionKey") ?? string.Empty))
            {
                throw new ApiError(401, "Multi-factor verification is required.");
            }

            return session;
        }

        public static bool NeedsMfa(State state, User user) => user.Mfa && state.FlagOn("MFAEnabled");

        /// <summary>The user of a Basic authorization header whose password matches; counts failures and locks after five.</summary>
        public static User Authenticate(State state, string authorization)
        {
            string loginId = null, password = null;
            if (authorization?.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase) == true)
            {
                try
                {
                    var pair = Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
                    var colon = pair.IndexOf(':');
                    if (colon >= 0)
                    {
                        loginId = pair.Substring(0, colon);
                        password = pair.Substring(colon + 1);
                    }
                }
                catch (FormatException)
                {
                }
            }

            return CheckPassword(state, loginId, password);
        }

        public static User CheckPassword(State state, string loginId, string password)
        {
            var user = state.FindUser(loginId);
            if (user?.Locked == true)
            {
                throw new ApiError(400, "Account locked. Please reset your password.", 0);
            }

            if (user == null || user.Password != password)
            {
                if (user != null && ++user.FailedLogins >= 5)
                {
                    user.Locked = true;
                    Console.WriteLine($"[backend] account {user.LoginId} locked after {user.FailedLogins} failed logins");
                }

                throw new ApiError(400, "Invalid username or password.", 0);
            }

            user.FailedLogins = 0;
            return user;
        }

        /// <summary>An admin may act alone; anyone else names an admin's user name and password.</summary>
        public static void RequireAdmin(State state, Session session, string adminUserName, string adminPassword)
        {
            if (session.User.IsAdmin && string.IsNullOrEmpty(adminUserName))
            {
                return;
            }

            if (string.IsNullOrEmpty(adminUserName))
            {
                throw new ApiError(400, $"{session.User.LoginId} is not an admin level user.");
            }

            var admin = state.FindUser(adminUserName);
            if (admin == null || admin.Password != adminPassword || admin.Locked)
            {
                throw new ApiError(400, "Invalid authentication: wrong username or password.");
            }

            if (!admin.IsAdmin)
            {
                throw new ApiError(400, $"{admin.LoginId} is not an admin level user.");
            }
        }
    }
}
