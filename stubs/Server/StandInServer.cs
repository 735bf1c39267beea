// Stand-in for the app's servers: its backend web API and web pages (api.growers.example and the page hosts),
// the COVID feeds (api.covid19india.org, api.covidindiatracker.com) and the OpenWeatherMap feed, in one
// ASP.NET Core minimal-API server on a free loopback port, started in-process by the device and by tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace StandIn.Server
{
    public sealed class StandInServer : IDisposable
    {
        // The models' property names as they are (the app reads and writes them with Newtonsoft's defaults).
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true, NumberHandling = JsonNumberHandling.AllowReadingFromString
        };

        readonly List<string> log = new List<string>();
        WebApplication app;

        public string BaseUrl { get; private set; }
        public Store Store { get; private set; }
        public IReadOnlyList<string> Log { get { lock (log) return log.ToArray(); } }

        internal void AddLog(string line) { lock (log) log.Add(line); }

        public static StandInServer Start()
        {
            var server = new StandInServer { Store = Store.Load() };
            // An empty builder: no configuration files (and their watchers), no environment settings, no logging.
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
            builder.WebHost.UseKestrelCore().ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0));
            builder.Services.AddRoutingCore();
            builder.Services.AddSingleton<IHostLifetime, QuietLifetime>();
            server.app = builder.Build();
            Api.Map(server.app, server);
            Pages.Map(server.app, server);
            server.app.StartAsync().GetAwaiter().GetResult();
            var address = server.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            server.BaseUrl = address.TrimEnd('/');
            return server;
        }

        public void Dispose()
        {
            if (app == null) return;
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
            app = null;
        }

        // Answers with the result computed under the store's lock: JSON (null, a string literal, a number, an object)
        // or an HTML page.
        internal Task SendJson(HttpContext c, Func<object> compute)
        {
            object result;
            lock (Store.Gate) result = compute();
            c.Response.ContentType = "application/json; charset=utf-8";
            return c.Response.WriteAsync(JsonSerializer.Serialize(result, Json));
        }

        internal Task SendHtml(HttpContext c, Func<string> compute)
        {
            string page;
            lock (Store.Gate) page = compute();
            c.Response.ContentType = "text/html; charset=utf-8";
            return c.Response.WriteAsync(page);
        }

        // The server is no console application: Ctrl+C belongs to the program that hosts it.
        sealed class QuietLifetime : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
            public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        }
    }
}
