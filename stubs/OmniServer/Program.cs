// Stand-in for the LS Omni server: answers the Loyalty client's JSON calls from data kept in memory,
// loaded at its start from data.json beside it.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace OmniServer
{
    public class Program
    {
        static WebApplication app;

        public static void Main(string[] args)
        {
            Console.WriteLine("Omni server stand-in at " + Start(args));
            app.WaitForShutdown();
        }

        // Starts the server, on a free loopback port unless --urls names one, and gives back the service's URL.
        public static string Start(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (builder.Configuration["urls"] == null)
            {
                builder.WebHost.UseUrls("http://127.0.0.1:0");
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            app = builder.Build();

            var service = new OmniService(Path.Combine(AppContext.BaseDirectory, "data.json"));
            app.MapPost("/OmniService/json.svc/{method}", (string method, JsonElement arguments) => service.Answer(method, arguments));
            app.Start();

            return app.Urls.First() + "/OmniService/json.svc";
        }
    }
}
