/*
 * Drops every operation parameter located outside the path or query string, such as header or
 * cookie parameters; operations with no parameter list are skipped.
 */
using System.Linq;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Peltafen.Compliance.Web.Swagger
{
    public class SwaggerOperationFilter : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            if (operation.Parameters == null)
                return;

            operation.Parameters = operation.Parameters.Where(p => p.In == ParameterLocation.Path || p.In == ParameterLocation.Query).ToList();
        }
    }
}
