/*
 * Runs a small web app where a POST echoes a Stamp back through the configured JSON serializer and
 * a GET returns the signed-in user's name and the current time.
 */
#:sdk Microsoft.NET.Sdk.Web
#:project ../BackEnd.csproj
#:property PublishAot=false
// Example: the library's JSON options and GitHub sign-in (start stubs/GitHub.cs first).
var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Configure());
// A protected request without a sign-in cookie is challenged by the GitHub scheme, and the
// resulting sign-in is then kept in the cookie scheme.
builder.Services.AddAuthentication(o => { o.DefaultScheme = "Cookies"; o.DefaultChallengeScheme = "GitHub"; }).AddCookie().AddGitHub();
builder.Services.AddAuthorization();
var app = builder.Build();
app.MapPost("/Home/Index", (Stamp s) => s);
app.MapGet("/Home/Index", (HttpContext c) => new { Name = c.User.Identity!.Name, Time = DateTime.Now }).RequireAuthorization();
app.Run();

record Stamp(DateTime Time, DateTimeOffset Offset);
