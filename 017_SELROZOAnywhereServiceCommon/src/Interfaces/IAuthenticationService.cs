/*
 * Declares the sign-in contract: log in with credentials, with a session token, or with a
 * remembered session plus MFA key; list a user's identity providers; read user details; log out.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IAuthenticationService
{
    Login Login(string userName, string password);
    Login Login(string sessionToken);
    Login LoginRememberMe(string sessionToken, string username, string mfaSessionKey);
    IEnumerable<IdentityProvider> GetIdentityProviders(string username);
    void Logout();
    UserDetails GetUserDetails(string token = null);
}
