/*
 * Wraps the endpoint client's sign-in calls (user name and password, session token, remember-me),
 * identity provider lookup and user details, and maps each mobile response model into the app
 * model through AutoMapper. Logout also resets the remember-me and single sign-on values kept in
 * local storage before it signs out on the endpoint.
 */
using System.Security.Authentication;
using AutoMapper;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class AuthenticationService : ServiceBase, IAuthenticationService
    {
        /// <summary>
        /// Local key-value store holding the remember-me and SSO values that Logout resets.
        /// </summary>
        private readonly IPersist _persister;

        public AuthenticationService(IPersist persister, IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        {
            _persister = persister;
        }

        public Login Login(string userName, string password)
        {
            // Attempt a login
            MobileLogin mobileLogin = Endpoint.Login(userName, password);
            return Mapper.Map<MobileLogin, Login>(mobileLogin);
        }

        public Login Login(string sessionToken)
        {
            // Attempt a login
            MobileLogin mobileLogin = Endpoint.Login(sessionToken);
            return Mapper.Map<MobileLogin, Login>(mobileLogin);

        }

        /// <summary>
        /// The token, user name and MFA session key are forwarded together in one endpoint call,
        /// and the result is mapped like the other login overloads.
        /// </summary>
        public Login LoginRememberMe(string sessionToken, string username, string mfaSessionKey)
        {
            MobileLogin mobileLogin = Endpoint.LoginRememberMe(sessionToken, username, mfaSessionKey);
            return Mapper.Map<MobileLogin, Login>(mobileLogin);
        }

        public IEnumerable<IdentityProvider> GetIdentityProviders(string username)
        {
            return Mapper.Map<IEnumerable<MobileIdentityProvider>, IEnumerable<IdentityProvider>>(Endpoint.GetIdentityProviders(username));
        }

        public void Logout()
        {
            // Local state is cleared before Endpoint.Logout runs, so the cache is emptied and the
            // remember-me and SSO values are reset even if that call throws; the null-conditional
            // skips the cache when none is set.
            JsonServiceClient.Cache?.RemoveAll();
            _persister.SetBooleanValue("RememberMeKey", false);
            _persister.SetValue("RememberMeUserName", (string)null);
            _persister.SetValue("RememberMeLoginToken", (string)null);
            _persister.SetBooleanValue("IsSSOLogin", false);
            Endpoint.Logout();
        }

        /// <summary>
        /// The token defaults to null and is forwarded unchanged to the endpoint.
        /// </summary>
        public UserDetails GetUserDetails(string token = null)
        {
            MobileUserDetails mobileUserDetails = Endpoint.GetUserDetails(token);
            return Mapper.Map<MobileUserDetails, UserDetails>(mobileUserDetails);
        }
    }
}
