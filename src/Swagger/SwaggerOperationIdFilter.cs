/*
 * Sets each operation id to the API group name, an underscore and the action route value, e.g.
 * 'v1_GetAll'.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Peltafen.Compliance.Web.Swagger
{
    public class SwaggerOperationIdFilter  : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            operation.OperationId = context.ApiDescription.GroupName + "_" + context.ApiDescription.ActionDescriptor.RouteValues["action"];
        }
    }
}
