/*
 * Swagger setup helpers: one serves the UI index page from an embedded HTML resource with the API
 * base path filled in, the other builds schema ids from type names.
 */
using Abp.Runtime.Remoting;
using Abp.Runtime.Session;
using Microsoft.AspNetCore.Http.Extensions;
using Swashbuckle.AspNetCore.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Http;

namespace Peltafen.Compliance.Web.Swagger
{
    public static class SwaggerExtensions
    {
        public static void InjectBaseUrl(
            this SwaggerUIOptions options,
            string pathBase)
        {
            // The resource is read inside the delegate, when the UI requests its index page, not
            // when the options are configured.
            options.IndexStream = () =>
            {
                var assembly = typeof(SwaggerExtensions).GetTypeInfo().Assembly;
                var stream = assembly.GetManifestResourceStream("Peltafen.Compliance.Web.wwwroot.swagger.ui.index.html");
                using (var reader = new StreamReader(stream))
                {
                    // A pathBase of '/app' turns the placeholder into '/app/api'; an empty or null
                    // pathBase turns it into an empty string.
                    return new MemoryStream(Encoding.UTF8.GetBytes(reader
                        .ReadToEnd()
                        .Replace("##SERVICE_ENDPOINT##", $"{(!string.IsNullOrEmpty(pathBase) ? $"{pathBase}/api" : "")}")));
                }
            };
        }

        public static void CustomDefaultSchemaIdSelector(this SwaggerGenOptions options)
        {
            options.CustomSchemaIds((type) =>
            {
                var typeName = type.Name;

                if (type.IsGenericType)
                {
                    var prefix = type.GenericTypeArguments[0].Name;
                    // Only the first type argument is used and only '`1' stripped:
                    // PagedResultDto<UserDto> gives 'UserDtoPagedResultDto', which the Dto step
                    // below turns into 'UserDtoPagedResult'.
                    typeName = prefix + typeName.Replace("`1", "");
                }

                if (typeName.EndsWith("Dto"))
                {
                    typeName = typeName.Substring(0, typeName.LastIndexOf("Dto"));
                }
                return typeName;
            });
        }
    }
}
