#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
// Stand-in for GitHub's OAuth server, a sign-in service not rebuilt here: signs in the user named by ?login=.
var app = WebApplication.Create(args);
app.MapGet("/login/oauth/authorize", (string redirect_uri, string state, string? login) => Results.Redirect($"{redirect_uri}?code={Uri.EscapeDataString(login ?? "user")}&state={Uri.EscapeDataString(state)}"));
app.MapPost("/login/oauth/access_token", (IFormCollection f) => new { access_token = f["code"].ToString() }).DisableAntiforgery();
app.MapGet("/user", (HttpRequest r) => new { login = r.Headers.Authorization.ToString()[7..] });
app.Run("http://localhost:5001");
