/*
 * Adds a profile lookup to the OAuth code flow's ticket step. After the token exchange, the access
 * token is sent as a bearer token to the user-information endpoint. The returned JSON is mapped
 * onto the identity by the configured claim actions. The redirect is then pointed at HomePath
 * before the base handler builds the ticket.
 */
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.OAuth;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Longbow.OAuth
{
    /// <summary>OAuth handler that loads the user's claims and sends the user to HomePath</summary>
    public class LgbOAuthHandler<TOptions> : OAuthHandler<TOptions> where TOptions : LgbOAuthOptions, new()
    {
        public LgbOAuthHandler(IOptionsMonitor<TOptions> options, ILoggerFactory logger, UrlEncoder encoder) : base(options, logger, encoder) { }

        protected override async Task<AuthenticationTicket> CreateTicketAsync(ClaimsIdentity identity, AuthenticationProperties properties, OAuthTokenResponse tokens)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, Options.UserInformationEndpoint);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokens.AccessToken);
            var response = await Backchannel.SendAsync(request, Context.RequestAborted);
            // A non-success status throws, so sign-in fails rather than producing an identity
            // without profile claims.
            response.EnsureSuccessStatusCode();
            using var user = JsonDocument.Parse(await response.Content.ReadAsStringAsync(Context.RequestAborted));
            foreach (var action in Options.ClaimActions) action.Run(user.RootElement, identity, ClaimsIssuer);
            // This replaces any return URL set when the challenge began, so each sign-in through
            // this handler ends at HomePath.
            properties.RedirectUri = Options.HomePath;
            return await base.CreateTicketAsync(identity, properties, tokens);
        }
    }
}
