/*
 * Rewrites Swagger parameters typed as an enum or nullable enum: the schema becomes an inline
 * numeric type instead of a reference to the enum schema, and the description gains a header with
 * the enum name, integral type and values. Apply finds the type from the bound parameter or
 * property and passes the prior description to AddEnumDescription.
 */
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Linq;
using System.Text.RegularExpressions;

namespace Peltafen.Compliance.Web.Swagger
{
    public class SwaggerEnumParameterFilter : IParameterFilter
    {
        public void Apply(OpenApiParameter parameter, ParameterFilterContext context)
        {
            // Properties of bound complex types come through PropertyInfo; with neither, nothing
            // is changed.
            var type = context.ParameterInfo?.ParameterType ?? context.PropertyInfo?.PropertyType;
            if (type == null)
                return;

            if (type.IsEnum || type.IsNullableEnum())
            {
                var underlyingType = type.IsEnum
                    ? type
                    : System.Nullable.GetUnderlyingType(type);

                var original = new
                {
                    parameter.Description,
                    parameter.Schema.Type,
                    Reference = parameter.Schema?.Reference == null
                        ? null
                        : new OpenApiReference
                        {
                            Id = parameter.Schema.Reference.Id,
                            Type = parameter.Schema.Reference.Type
                        },
                    parameter.Example,
                    parameter.Schema.Default
                };

                parameter.Schema.Type = underlyingType.ToOpenApiType();
                parameter.Schema.Reference = null;

                // The enum itself is described, also for a nullable one.
                parameter.Description = AddEnumDescription(original.Description, underlyingType);
            }
        }

        private static string AddEnumDescription(string description, System.Type type)
        {
            // Any fragment such as '<em>1 = Active</em>' already in the description counts as an
            // existing value list, and the text is returned unchanged.
            var enumValueOutput = Regex.Matches(description ?? "", @"<em\>(-?\d+) \= (.*?)\<\/em\>");
            if (enumValueOutput.Count == 0)
            {
                var prefix = "<b>" + type.Name + "</b><br>";
                if (type.IsEnum)
                {
                    prefix += "<b>Enum Type:</b><br><em> - " + System.Enum.GetName(typeof(System.TypeCode), System.Type.GetTypeCode(type.GetEnumUnderlyingType())) + "</em><br>";
                    // GetNames and GetValues are both ordered by value, so Zip pairs each name
                    // with its own number; Status { Active = 1, Closed = 2 } gives '<em> -  - 1 =
                    // Active - 2 = Closed</em>'.
                    prefix += "<b>Possible values:</b><br><em> - " + string.Join("", System.Enum.GetNames(type).Zip(System.Enum.GetValues(type).Cast<object>(), (s, e) => string.Format(" - {0} = {1}", System.Convert.ChangeType(e, type.GetEnumUnderlyingType()), s))) + "</em><br><br>";
                }

                return prefix + description;
            }
            return description;
        }
    }
}
