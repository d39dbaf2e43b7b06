/*
 * Turns every enum schema into an inline schema of the enum's underlying integral type, listing
 * its values as plain integers instead of a reference, with Format taken from the same underlying
 * type.
 */
using System;
using System.Linq;
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Peltafen.Compliance.Web.Swagger
{
    public class SwaggerEnumSchemaFilter : ISchemaFilter
    {
        public void Apply(OpenApiSchema schema, SchemaFilterContext context)
        {
            if (context.Type.IsEnum)
            {
                // The declared base, e.g. long for 'enum E : long', decides both Type and Format
                // below.
                var underlyingType = Enum.GetUnderlyingType(context.Type);

                var original = new
                {
                    schema.Type,
                    Reference = schema.Reference == null ? null : new OpenApiReference { Id = schema.Reference.Id, Type = schema.Reference.Type },
                    schema.Enum,
                    schema.Format
                };

                schema.Type = underlyingType.ToOpenApiType();
                schema.Reference = null;
                // Converted, not unboxed, so enums of any integral underlying type are listed.
                schema.Enum = Enum.GetValues(context.Type).Cast<object>().Select(v => new OpenApiInteger(Convert.ToInt32(v)) as IOpenApiAny).ToList();
                schema.Format = underlyingType.ToOpenApiFormat();
            }
        }
    }
}
