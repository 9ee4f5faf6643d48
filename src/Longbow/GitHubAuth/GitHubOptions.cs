/*
 * Sets GitHub OAuth settings in the constructor: the endpoints, the callback and home paths, and a
 * claim mapping.
 */
using Longbow.OAuth;
using Microsoft.AspNetCore.Authentication;
using System.Security.Claims;

namespace Longbow.GitHubAuth
{
    /// <summary>
    /// GitHubOptions
    /// </summary>
    public class GitHubOptions : LgbOAuthOptions
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GitHubOptions()
        {
            AuthorizationEndpoint = "https://GitHub.com/login/oauth/authorize";
            TokenEndpoint = "https://GitHub.com/login/oauth/access_token";
            UserInformationEndpoint = "https://api.github.com/user";

            HomePath = "/Home/Index";
            // Must match the callback URL registered for the GitHub OAuth app.
            CallbackPath = "/signin-github";
            // Takes the user-info JSON "login" field as the identity's Name claim.
            ClaimActions.MapJsonKey(ClaimTypes.Name, "login");
        }
    }
}
