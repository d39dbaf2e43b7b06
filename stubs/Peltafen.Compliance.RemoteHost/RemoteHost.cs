// Stand-in for the remote host that the host data syncs read: GET /api/{name} answers with the
// file {folder}/{name}.json, 404 when there is none.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Peltafen.Compliance.RemoteHost
{
    public static class RemoteHost
    {
        // args: the data folder, then the usual host arguments such as --urls.
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        public static WebApplication Build(string[] args)
        {
            var folder = args[0];
            var app = WebApplication.CreateBuilder(args[1..]).Build();
            app.MapGet("/api/{name}", (string name) =>
            {
                var file = Path.Combine(folder, Path.GetFileName(name) + ".json");
                return File.Exists(file) ? Results.Text(File.ReadAllText(file), "application/json") : Results.NotFound();
            });
            return app;
        }
    }
}
