/*
 * Unit-tests the Swagger customizations without a web host. The enum schema and parameter filters,
 * the schema-id selector and the operation filter are each run on hand-built OpenAPI objects, and
 * their output is checked. The nested enums use byte and long underlying types, and the empty
 * Measure method exists only to supply a nullable-enum ParameterInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Abp.Application.Services.Dto;
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Peltafen.Compliance.Web.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class SwaggerFilterTests
    {
        /// <summary>
        /// Byte-backed, with the implicit values 0 and 1.
        /// </summary>
        public enum Size : byte
        {
            Small,
            Large
        }

        /// <summary>
        /// Long-backed, with explicit non-consecutive values, so the filter must read the declared
        /// numbers rather than positions.
        /// </summary>
        public enum Distance : long
        {
            Near = 1,
            Far = 5
        }

        public static void Measure(Size? size)
        {
        }

        [Fact]
        public void Enum_schemas_list_their_values_whatever_the_underlying_type()
        {
            var bytes = new OpenApiSchema();
            // Only the type is given and the other context arguments are null, so the filter works
            // from the type alone.
            new SwaggerEnumSchemaFilter().Apply(bytes, new SchemaFilterContext(typeof(Size), null, null));
            var longs = new OpenApiSchema();
            new SwaggerEnumSchemaFilter().Apply(longs, new SchemaFilterContext(typeof(Distance), null, null));

            // Both enums are reported as integer, but the format follows the underlying width:
            // byte gives int32 and long gives int64.
            Assert.Equal("integer", bytes.Type);
            Assert.Equal("int32", bytes.Format);
            Assert.Equal(new[] { 0, 1 }, bytes.Enum.Cast<OpenApiInteger>().Select(v => v.Value));
            Assert.Equal("int64", longs.Format);
            Assert.Equal(new[] { 1, 5 }, longs.Enum.Cast<OpenApiInteger>().Select(v => v.Value));
        }

        [Fact]
        public void A_nullable_enum_parameter_is_described_by_its_enum()
        {
            var parameter = new OpenApiParameter { Schema = new OpenApiSchema() };
            // Measure's single parameter is Size?, so the filter has to look through Nullable to
            // reach the enum.
            var parameterInfo = typeof(SwaggerFilterTests).GetMethod(nameof(Measure)).GetParameters()[0];

            new SwaggerEnumParameterFilter().Apply(parameter, new ParameterFilterContext(null, null, null, null, parameterInfo));

            Assert.Equal("integer", parameter.Schema.Type);
            // The exact description string is asserted, including its HTML markup and separators,
            // so any change to the filter's formatting breaks this test.
            Assert.Equal("<b>Size</b><br><b>Enum Type:</b><br><em> - Byte</em><br><b>Possible values:</b><br><em> -  - 0 = Small - 1 = Large</em><br><br>",
                parameter.Description);
        }

        [Fact]
        public void Schema_ids_put_the_type_argument_first_and_drop_a_trailing_Dto()
        {
            var options = new SwaggerGenOptions();
            options.CustomDefaultSchemaIdSelector();

            // The type argument's name comes first, and only a trailing Dto on the combined id is
            // dropped. NameValueDto plus PagedResultDto gives NameValueDtoPagedResult, and the
            // inner Dto stays.
            Assert.Equal("NameValueDtoPagedResult", options.SchemaGeneratorOptions.SchemaIdSelector(typeof(PagedResultDto<NameValueDto>)));
            Assert.Equal("NameValue", options.SchemaGeneratorOptions.SchemaIdSelector(typeof(NameValueDto)));
        }

        [Fact]
        public void Operations_keep_only_path_and_query_parameters()
        {
            var operation = new OpenApiOperation
            {
                Parameters = new List<OpenApiParameter>
                {
                    new OpenApiParameter { Name = "id", In = ParameterLocation.Path },
                    new OpenApiParameter { Name = "tenant", In = ParameterLocation.Header },
                    new OpenApiParameter { Name = "filter", In = ParameterLocation.Query },
                    new OpenApiParameter { Name = "session", In = ParameterLocation.Cookie }
                }
            };

            // The context is null, so the filter relies on the operation alone. Header and cookie
            // parameters are removed, and the survivors keep their order.
            new SwaggerOperationFilter().Apply(operation, null);

            Assert.Equal(new[] { "id", "filter" }, operation.Parameters.Select(p => p.Name));
        }
    }
}
