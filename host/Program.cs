/*
 * Starts the web app. It registers controllers, Swagger with the project's filters, reCAPTCHA v3
 * and ABP, then runs the pipeline through ABP, routing, Swagger and the mapped controllers. ABP is
 * added without building a service provider of its own. UseCastleWindsor then makes the host use
 * IocManager.Instance's Windsor container, so ABP's registrations and ASP.NET Core's services
 * resolve from one container.
 */
using Abp.AspNetCore;
using Abp.AspNetCore.Dependency;
using Abp.Dependency;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;
using Owl.reCAPTCHA.v3;
using Peltafen.Compliance.Web.Host;
using Peltafen.Compliance.Web.Swagger;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllers();
builder.Services.AddSwaggerGen(options =>
{
    options.SwaggerDoc("v1", new OpenApiInfo { Title = "Peltafen Compliance API", Version = "v1" });
    // ABP's application-service controllers carry their controller name as GroupName.
    options.DocInclusionPredicate((documentName, description) => true);
    options.ParameterFilter<SwaggerEnumParameterFilter>();
    options.SchemaFilter<SwaggerEnumSchemaFilter>();
    options.OperationFilter<SwaggerOperationIdFilter>();
    options.OperationFilter<SwaggerOperationFilter>();
    options.CustomDefaultSchemaIdSelector();
});
builder.Services.AddReCaptchaV3();
builder.Services.AddAbpWithoutCreatingServiceProvider<ComplianceWebHostModule>();
builder.Host.UseCastleWindsor(IocManager.Instance.IocContainer);

var app = builder.Build();

app.UseAbp();
app.UseRouting();
app.UseSwagger();
app.UseSwaggerUI(options =>
{
    // The v1 in this path must match the SwaggerDoc name registered above, or the UI finds no
    // document.
    options.SwaggerEndpoint("/swagger/v1/swagger.json", "Peltafen Compliance API V1");
    options.InjectBaseUrl(builder.Configuration["App:PathBase"]);
});
app.MapControllers();

app.Run();

public partial class Program
{
}
