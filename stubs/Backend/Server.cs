// The company server's replacement (a server that can't be had here): answers every URL that
// gardaRel calls from the seed data it ships, per employee, keeps what is posted, and prints each
// request. It listens on 127.0.0.1 at the port given as its first argument (default 5080); the
// app reaches it through the setting http_proxy=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Backend
{
    /// <summary>
    /// What the server has taken: the posted records by resource, and the uploaded images.
    /// </summary>
    public class Store
    {
        public readonly JsonObject Seed = (JsonObject)JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        public readonly Dictionary<string, List<JsonNode>> Posted = new Dictionary<string, List<JsonNode>>();
        public readonly List<Dictionary<string, string>> Images = new List<Dictionary<string, string>>();
        public readonly List<string> Requests = new List<string>();

        public List<JsonNode> Of(string resource)
        {
            lock (Posted)
            {
                List<JsonNode> list;
                if (!Posted.TryGetValue(resource, out list))
                {
                    Posted[resource] = list = new List<JsonNode>();
                }
                return list;
            }
        }
    }

    /// <summary>
    /// Builds and runs the server.
    /// </summary>
    public static class Server
    {
        public static void Main(string[] args)
        {
            Build(args.Length > 0 ? int.Parse(args[0]) : 5080, new Store()).Run();
        }

        public static WebApplication Build(int port, Store store)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            app.Use(async (context, next) =>
            {
                await next();
                lock (store.Requests)
                {
                    store.Requests.Add(context.Request.Method + " " + context.Request.Path);
                }
                Console.WriteLine("{0} {1}{2} -> {3}", context.Request.Method, context.Request.Path, context.Request.QueryString, context.Response.StatusCode);
            });

            var seed = store.Seed;
            Func<string, IEnumerable<JsonNode>> table = name => seed[name].AsArray().Select(n => n.DeepClone());

            app.MapGet("/api/employees", (string pin) =>
            {
                var employee = table("Employees").FirstOrDefault(e => !string.IsNullOrEmpty(pin) && ((string)e["Pin"] == pin || (string)e["ScanCode"] == pin));
                return employee == null ? Results.NotFound() : Results.Text(employee.ToJsonString(), "application/json");
            });
            app.MapGet("/api/employees/{id:int}/orders", (int id) => Json(new JsonArray(Orders(seed, id).Select(o =>
            {
                o["Own"] = o["Employees"].AsArray().Any(e => (int)e == id);
                o.AsObject().Remove("Employees");
                return o;
            }).ToArray())));
            app.MapGet("/api/employees/{id:int}/departments", (int id) =>
            {
                var employee = table("Employees").Single(e => (int)e["EmployeeId"] == id);
                var ids = employee["DepartmentIds"].AsArray().Select(d => (int)d).ToList();
                return Json(new JsonArray(table("Departments").Where(d => ids.Contains((int)d["DepartmentId"])).ToArray()));
            });
            app.MapGet("/api/employees/{id:int}/customers", (int id) =>
            {
                var ids = Orders(seed, id).Select(o => (int)o["CustomerId"]).ToList();
                return Json(new JsonArray(table("Customers").Where(c => ids.Contains((int)c["CustomerId"])).ToArray()));
            });
            app.MapGet("/api/employees/{id:int}/tasks", (int id) =>
            {
                var mappings = Invert(seed["OrderTasks"].AsObject(), Orders(seed, id).Select(o => (int)o["OrderId"]));
                return Json(new JsonObject
                {
                    ["Tasks"] = new JsonArray(table("Tasks").Where(t => mappings.ContainsKey(t["TaskId"].ToString())).ToArray()),
                    ["Mappings"] = mappings
                });
            });
            app.MapGet("/api/employees/{id:int}/checklists", (int id) =>
            {
                var checkListMappings = Invert(seed["OrderCheckLists"].AsObject(), Orders(seed, id).Select(o => (int)o["OrderId"]));
                var itemMappings = Invert(seed["CheckListItemsOf"].AsObject(), checkListMappings.Select(m => int.Parse(m.Key)));
                return Json(new JsonObject
                {
                    ["CheckLists"] = new JsonArray(table("CheckLists").Where(c => checkListMappings.ContainsKey(c["CheckListId"].ToString())).ToArray()),
                    ["CheckListItems"] = new JsonArray(table("CheckListItems").Where(c => itemMappings.ContainsKey(c["CheckListItemId"].ToString())).ToArray()),
                    ["CheckListMappings"] = checkListMappings,
                    ["CheckListItemMappings"] = itemMappings
                });
            });
            app.MapGet("/api/vehicle", () => Json(seed["Vehicles"].DeepClone()));
            app.MapGet("/api/article", () => Json(seed["Articles"].DeepClone()));

            foreach (var resource in new[] { "orderinstance", "taskinstance", "checklistinstance", "checklistiteminstance", "deliverynote", "expensebooking", "worktimebooking", "location" })
            {
                app.MapPost("/api/" + resource, async (HttpRequest request) =>
                {
                    var record = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                    var list = store.Of(resource);
                    lock (list)
                    {
                        list.Add(record);
                        return Json(new JsonObject { ["resource"] = list.Count });
                    }
                });
            }
            app.MapPut("/api/orderinstance", async (HttpRequest request) =>
            {
                var record = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                var list = store.Of("orderinstance");
                lock (list)
                {
                    var index = (int)record["ServerId"] - 1;
                    if (index < 0 || index >= list.Count)
                    {
                        return Results.NotFound();
                    }
                    list[index] = record;
                    return Results.Ok();
                }
            });
            app.MapPost("/api/image", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var image = form.ToDictionary(f => f.Key, f => f.Value.ToString());
                image["file"] = form.Files.Single().FileName;
                lock (store.Images)
                {
                    store.Images.Add(image);
                }
                return Results.Ok();
            }).DisableAntiforgery();
            return app;
        }

        private static IResult Json(JsonNode node)
        {
            return Results.Text(node.ToJsonString(), "application/json");
        }

        /// <summary>
        /// The orders of the employee's departments.
        /// </summary>
        private static IEnumerable<JsonNode> Orders(JsonObject seed, int employeeId)
        {
            var employee = seed["Employees"].AsArray().Single(e => (int)e["EmployeeId"] == employeeId);
            var departments = employee["DepartmentIds"].AsArray().Select(d => (int)d).ToList();
            return seed["Orders"].AsArray().Where(o => departments.Contains((int)o["DepartmentId"])).Select(o => o.DeepClone());
        }

        /// <summary>
        /// Turns {owner: [parts]} of the given owners into {part: [owners]}.
        /// </summary>
        private static JsonObject Invert(JsonObject ownerToParts, IEnumerable<int> owners)
        {
            var result = new JsonObject();
            foreach (var owner in owners)
            {
                var parts = ownerToParts[owner.ToString()];
                foreach (var part in parts == null ? new List<int>() : parts.AsArray().Select(p => (int)p).ToList())
                {
                    if (result[part.ToString()] == null)
                    {
                        result[part.ToString()] = new JsonArray();
                    }
                    result[part.ToString()].AsArray().Add(owner);
                }
            }
            return result;
        }
    }
}
