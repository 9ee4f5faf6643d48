using System;
using Longbow.GitHubAuth;
using Longbow.OAuth;
using Microsoft.AspNetCore.Authentication;

namespace Microsoft.Extensions.DependencyInjection
{
    /// <summary>
    /// GitHub 扩展方法类
    /// </summary>
    public static class GitHubExtensions
    {
        /// <summary>
        /// AddGitHub 扩展方法
        /// </summary>
        public static AuthenticationBuilder AddGitHub(this AuthenticationBuilder builder, Action<GitHubOptions>? configureOptions = null) => builder.AddGitHub("GitHub", "GitHub", configureOptions);

        /// <summary>
        /// AddGitHub 扩展方法
        /// </summary>
        public static AuthenticationBuilder AddGitHub(this AuthenticationBuilder builder, string authenticationScheme, Action<GitHubOptions>? configureOptions = null) => builder.AddGitHub(authenticationScheme, "GitHub", configureOptions);

        /// <summary>
        /// AddGitHub 扩展方法
        /// </summary>
        public static AuthenticationBuilder AddGitHub(this AuthenticationBuilder builder, string authenticationScheme, string displayName, Action<GitHubOptions>? configureOptions = null)
        {
            // IConfiguration must be registered before the options are first read, or binding
            // throws.
            // Binds the "GitHubOptions" section to options named after this scheme. It is
            // registered before AddOAuth, so configureOptions runs later and overrides any bound
            // value.
            builder.Services.AddOptions<GitHubOptions>(authenticationScheme).BindConfiguration("GitHubOptions");
            // The scheme name is also the options name, so it must match the one used for binding
            // above.
            return builder.AddOAuth<GitHubOptions, LgbOAuthHandler<GitHubOptions>>(authenticationScheme, displayName, configureOptions);
        }
    }
}
