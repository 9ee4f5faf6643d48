/*
 * Sets a JsonSerializerOptions instance to keep C# property names unchanged and adds custom
 * DateTime and DateTimeOffset converters.
 */
using Longbow.Converters;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class JsonExtensions
    {
        public static JsonSerializerOptions Configure(this JsonSerializerOptions options)
        {
            // With a null policy, names are written as declared, so UserName stays UserName rather
            // than userName.
            options.PropertyNamingPolicy = null;
            // Each call appends the converters again, so configuring the same options twice gives
            // duplicates.
            options.Converters.Add(new CustomerDateTimeConvert());
            options.Converters.Add(new CustomerDateTimeOffsetConvert());
            // The same instance is returned, so the call can be chained; it must run before the
            // options are first used.
            return options;
        }
    }
}
