using Microsoft.AspNetCore.Authentication.OAuth;

namespace Longbow.OAuth
{
    /// <summary>OAuth options with the path a signed-in user lands on</summary>
    public class LgbOAuthOptions : OAuthOptions
    {
        public string? HomePath { get; set; }
    }
}
