// Stand-in for the game's API server: every route the app's ApiService calls, answered from the state in State.cs.
// Start: dotnet run --project stubs/Server -- [--urls http://127.0.0.1:5080] [--verify-email] [--min-version N] [--closed]
// (or env BRIDAVO_VERIFY_EMAIL=1, BRIDAVO_MIN_VERSION=N, BRIDAVO_CLOSED=1). Routes sit at the root, so the app
// needs BRIDAVO_API=http://127.0.0.1:5080/ (trailing slash). With --verify-email the confirmation link is printed here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

// Settings come from environment variables, which command-line flags override; any other argument
// goes to the ASP.NET host. Each data route is wrapped by P or A: the wrapper reads the body from
// form fields, where a repeated key or one ending in "[]" becomes an array, or else as JSON, with
// absent or unparsable JSON giving an empty object, then runs the handler under the state lock so
// handlers never interleave. A also maps the bearer token to its user, answering 401 when none
// matches. Most failures take the shape {errors: {field: [message]}} with translated text.
bool verifyEmail = Environment.GetEnvironmentVariable("BRIDAVO_VERIFY_EMAIL") == "1";
bool closed = Environment.GetEnvironmentVariable("BRIDAVO_CLOSED") == "1";
int.TryParse(Environment.GetEnvironmentVariable("BRIDAVO_MIN_VERSION"), out int minVersion);
var rest = new List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--verify-email") verifyEmail = true;
    else if (args[i] == "--closed") closed = true;
    else if (args[i] == "--min-version" && i + 1 < args.Length) minVersion = int.Parse(args[++i]);
    else rest.Add(args[i]);
}

var builder = WebApplication.CreateBuilder(rest.ToArray());
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
if (builder.Configuration["urls"] == null)
{
    builder.WebHost.UseUrls("http://127.0.0.1:5080");
}
var app = builder.Build();
var st = new State(Path.Combine(AppContext.BaseDirectory, "data.json"));
var emailRx = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
var instaRx = new Regex(@"^[A-Za-z0-9._]{1,30}$");

IResult Ok(object o, int code = 200) => Results.Json(o, statusCode: code);
IResult Errs(int code, Dictionary<string, string[]> e) => Results.Json(new { errors = e }, statusCode: code);
IResult Err(int code, string field, string msg) => Errs(code, new Dictionary<string, string[]> { [field] = new[] { msg } });
string Str(JsonObject b, string k) => b[k] is JsonValue v ? (v.TryGetValue(out string s) ? s : v.ToJsonString()) : null;
int Int(JsonObject b, string k) => int.TryParse(Str(b, k), out int n) ? n : 0;
bool? Bool(JsonObject b, string k) => Str(b, k)?.ToLowerInvariant() switch { null => null, "true" or "1" or "on" => true, _ => false };

async Task<JsonObject> Body(HttpRequest r)
{
    var o = new JsonObject();
    if (r.HasFormContentType)
    {
        foreach (var kv in await r.ReadFormAsync())
        {
            var k = kv.Key.EndsWith("[]") ? kv.Key[..^2] : kv.Key;
            o[k] = kv.Value.Count > 1 || k != kv.Key ? new JsonArray(kv.Value.Select(x => (JsonNode)x).ToArray()) : kv.Value.ToString();
        }
        return o;
    }
    var text = await new StreamReader(r.Body).ReadToEndAsync();
    try
    {
        return text.Length > 0 ? JsonNode.Parse(text) as JsonObject ?? o : o;
    }
    catch (System.Text.Json.JsonException)
    {
        return o;
    }
}

// P: anonymous route; A: route that needs a bearer token of a live session (401 otherwise).
Delegate P(Func<HttpContext, JsonObject, IResult> f) => async (HttpContext c) =>
{
    var b = await Body(c.Request);
    lock (st.Lock) return f(c, b);
};
Delegate A(Func<User, HttpContext, JsonObject, IResult> f) => async (HttpContext c) =>
{
    var b = await Body(c.Request);
    var h = c.Request.Headers.Authorization.ToString();
    lock (st.Lock)
    {
        var u = h.StartsWith("Bearer ") && st.Tokens.TryGetValue(h.Substring(7).Trim(), out var x) ? x : null;
        return u == null ? Results.Json(new { message = "Unauthenticated." }, statusCode: 401) : f(u, c, b);
    }
};

IResult Validate(User u, int id, bool checkDates)
{
    var a = st.Acts.Find(x => x.Id == id);
    if (a == null) return Err(404, "activity", st.T(u.Lang, "not_found"));
    if (closed) return Err(403, "activity", st.T(u.Lang, "game_closed"));
    if (checkDates && a.IsEvent && (DateTime.Now < a.Start || DateTime.Now >= a.End.AddDays(1))) return Err(422, "activity", st.T(u.Lang, "event_closed"));
    u.Status[id] = "validate";
    return Ok(new { data = new { activity_id = id, status = "validate", points = a.Points, score = st.Points(u) } });
}

void Archive(Func<Notif, bool> which)
{
    foreach (var n in st.Notifs.Where(n => n.Active && which(n))) n.Active = false;
}

app.MapGet("/checkVersion", (HttpContext c) =>
    Results.Text(minVersion <= 0 || int.TryParse(c.Request.Headers["app-version"], out int v) && v >= minVersion ? "1" : "0", "text/plain"));
app.MapGet("/appClosed", () => Results.Text(closed ? "1" : "0", "text/plain"));

app.MapGet("/api/categories", A((u, c, b) => Ok(new { data = st.Cats.Select(k => new { id = k.Id, name = k.Name, content = k.Content }).ToArray() })));
app.MapGet("/api/car-model", A((u, c, b) => Ok(new { data = st.Models })));

app.MapGet("/api/notifications/list/group/{g:int}", A((u, c, b) =>
{
    bool active = (string)c.Request.RouteValues["g"] == "1";
    return Ok(new
    {
        data = st.Notifs.Where(n => n.To == u && n.Active == active).OrderByDescending(n => n.Id)
            .Select(n => new { id = n.Id, message = n.Message, action = n.Action, @params = new[] { n.Params } }).ToArray()
    });
}));

app.MapPost("/api/recommandations", A((u, c, b) =>
{
    var email = Str(b, "email")?.Trim() ?? "";
    if (!emailRx.IsMatch(email)) return Err(422, "email", st.T(u.Lang, "email_invalid"));
    if (st.Users.Any(x => State.Same(x.Email, email))) return Err(422, "email", st.T(u.Lang, "reco_member"));
    if (!st.Recommended.Add(email)) return Err(422, "email", st.T(u.Lang, "reco_done"));
    return Ok(new { data = new { email } }, 201);
}));

app.MapGet("/api/activities/{kind:int}/version", P((c, b) => (string)c.Request.RouteValues["kind"] switch
{
    "1" => Ok(new { data = new { version = st.ChallengesVersion } }),
    "2" => Ok(new { data = new { version = st.EventsVersion } }),
    _ => Err(404, "version", st.T(1, "not_found"))
}));
app.MapGet("/api/activities/challenges", P((c, b) => Ok(new
{
    data = st.Acts.Where(a => !a.IsEvent).Select(a => new { category = a.Category, activity = st.ActJson(a) }).ToArray()
})));
app.MapGet("/api/activities/events", P((c, b) => Ok(new
{
    data = st.Acts.Where(a => a.IsEvent).Select(a => new
    {
        url = a.Url, date = a.Start.ToString("dd.MM.yyyy"), start_date = a.Start.ToString("yyyy-MM-dd"), end_date = a.End.ToString("yyyy-MM-dd"),
        activity = st.ActJson(a)
    }).ToArray()
})));
app.MapGet("/api/activities/status", A((u, c, b) => Ok(new
{
    data = u.Status.Select(kv => new { activity_id = kv.Key, status = kv.Value }).ToArray()
})));
app.MapGet("/api/activities/{id:int}/validate", A((u, c, b) => Validate(u, int.Parse((string)c.Request.RouteValues["id"]), true)));
app.MapGet("/api/activities/{id:int}/fake-validate", A((u, c, b) => Validate(u, int.Parse((string)c.Request.RouteValues["id"]), false)));
app.MapMethods("/api/activities/{id:int}/favorite", new[] { "GET", "DELETE" }, A((u, c, b) =>
{
    int id = int.Parse((string)c.Request.RouteValues["id"]);
    if (!st.Acts.Any(a => a.Id == id)) return Err(404, "activity", st.T(u.Lang, "not_found"));
    var s = u.Status.GetValueOrDefault(id);
    if (c.Request.Method == "GET" && s != "validate") u.Status[id] = "favorite";
    if (c.Request.Method == "DELETE" && s == "favorite") u.Status.Remove(id);
    return Ok(new { data = new { activity_id = id, status = u.Status.GetValueOrDefault(id) } });
}));

app.MapGet("/api/groups", A((u, c, b) => Ok(new { data = st.Groups.Where(g => g.Members.Contains(u)).Select(st.GroupJson).ToArray() })));
app.MapPost("/api/groups", A((u, c, b) =>
{
    var name = Str(b, "name")?.Trim() ?? "";
    if (closed) return Err(403, "name", st.T(u.Lang, "game_closed"));
    if (name.Length == 0) return Err(422, "name", st.T(u.Lang, "required"));
    if (st.Groups.Any(g => State.Same(g.Name, name))) return Err(422, "name", st.T(u.Lang, "group_name_taken"));
    var ng = st.AddGroup(name, u);
    return Ok(new { data = new { id = ng.Id, name = ng.Name } }, 201);
}));
app.MapGet("/api/groups/{id:int}", A((u, c, b) =>
{
    var g = st.Groups.Find(x => x.Id.ToString() == (string)c.Request.RouteValues["id"]);
    if (g == null) return Err(404, "group", st.T(u.Lang, "not_found"));
    if (!g.Members.Contains(u)) return Err(403, "group", st.T(u.Lang, "not_member"));
    return Ok(new
    {
        data = new
        {
            id = g.Id, name = g.Name, users = g.Members.Select(st.MemberJson).ToArray(),
            pending = st.Invites.Where(i => i.Group == g).Select(i => st.MemberJson(i.To)).ToArray()
        }
    });
}));
app.MapPost("/api/groups/invit", A((u, c, b) =>
{
    var g = st.Groups.Find(x => x.Id == Int(b, "group_id"));
    if (g == null) return Err(404, "group_id", st.T(u.Lang, "not_found"));
    if (!g.Members.Contains(u)) return Err(403, "group_id", st.T(u.Lang, "not_member"));
    if (closed) return Err(403, "group_id", st.T(u.Lang, "game_closed"));
    var names = (b["usernames"] as JsonArray)?.Select(n => n?.ToString().Trim()).ToList() ?? new List<string>();
    if (names.Count == 0) return Err(422, "usernames", st.T(u.Lang, "required"));
    var targets = new List<User>();
    foreach (var n in names)
    {
        var to = st.Users.Find(x => State.Same(x.Name, n));
        if (to == null) return Err(404, "usernames", st.T(u.Lang, "user_unknown", n));
        if (g.Members.Contains(to)) return Err(422, "usernames", st.T(u.Lang, "already_member", to.Name));
        targets.Add(to);
    }
    var pending = st.Invites.Where(i => i.Group == g).Select(i => i.To);
    if (g.Members.Count + pending.Union(targets).Count() > State.MaxMembers) return Err(422, "usernames", st.T(u.Lang, "group_full"));
    foreach (var to in targets)
    {
        var inv = st.Invites.Find(i => i.Group == g && i.To == to);
        if (inv == null)
        {
            st.Invites.Add(inv = new Invite { Code = State.Code(6), Group = g, To = to, From = u });
        }
        Archive(n => n.To == to && (string)n.Params["confirmation_code"] == inv.Code);
        Archive(n => n.Action == "invitation_declined" && (string)n.Params["group_id"] == g.Id.ToString() && (string)n.Params["username"] == to.Name);
        st.Notify(to, "group_invitation", st.T(to.Lang, "invite", u.Name, g.Name), true,
            new JsonObject { ["confirmation_code"] = inv.Code, ["group_id"] = g.Id.ToString(), ["username"] = u.Name });
    }
    return Ok(new { data = new { group_id = g.Id, usernames = targets.Select(t => t.Name).ToArray() } });
}));
app.MapGet("/api/groups/invit/{answer:regex(^(verify|refuse)$)}/{code}", A((u, c, b) =>
{
    var code = (string)c.Request.RouteValues["code"];
    var inv = st.Invites.Find(i => i.Code == code && i.To == u);
    if (inv == null) return Err(404, "confirmation_code", st.T(u.Lang, "not_found"));
    bool accept = (string)c.Request.RouteValues["answer"] == "verify";
    if (accept && inv.Group.Members.Count >= State.MaxMembers) return Err(422, "confirmation_code", st.T(u.Lang, "group_full"));
    st.Invites.Remove(inv);
    Archive(n => n.To == u && (string)n.Params["confirmation_code"] == code);
    var prms = new JsonObject { ["group_id"] = inv.Group.Id.ToString(), ["username"] = u.Name };
    if (accept)
    {
        inv.Group.Members.Add(u);
        st.Notify(inv.From, "invitation_accepted", st.T(inv.From.Lang, "accepted", u.Name, inv.Group.Name), false, prms);
    }
    else
    {
        st.Notify(inv.From, "invitation_declined", st.T(inv.From.Lang, "declined", u.Name, inv.Group.Name), true, prms);
    }
    return Ok(new { data = new { group_id = inv.Group.Id, joined = accept } });
}));

app.MapGet("/api/user/standings", A((u, c, b) =>
{
    var list = st.Users.Select(x => (user: x, points: st.Points(x))).OrderByDescending(t => t.points).ThenBy(t => t.user.Name).ToList();
    return Ok(new
    {
        data = list.Select(t => new { position = list.FindIndex(y => y.points == t.points) + 1, username = t.user.Name, score = t.points, type = t.user.Type }).ToArray()
    });
}));
app.MapGet("/api/all-usernames", A((u, c, b) => Ok(new { data = st.Users.Select(x => new { id = x.Id, username = x.Name }).ToArray() })));
app.MapGet("/api/user", A((u, c, b) => Ok(new { data = st.UserJson(u) })));
app.MapPut("/api/user", A((u, c, b) =>
{
    var insta = Str(b, "instagram_username")?.Trim().TrimStart('@');
    if (!string.IsNullOrEmpty(insta) && !instaRx.IsMatch(insta)) return Err(422, "instagram_username", st.T(u.Lang, "instagram_invalid"));
    if (insta != null) u.Insta = insta.Length == 0 ? null : insta;
    u.OptIn = Bool(b, "opt_in") ?? u.OptIn;
    u.AcceptCg = 1;
    return Ok(new { data = st.UserJson(u) });
}));

app.MapPost("/api/users", P((c, b) =>
{
    int lang = Int(b, "lang_id") == 2 ? 2 : 1, type = Int(b, "type");
    string name = Str(b, "username")?.Trim(), email = Str(b, "email")?.Trim(), pw = Str(b, "password"), extId = Str(b, "external_user_id");
    var e = new Dictionary<string, string[]>();
    void Add(string f, string key) => e[f] = new[] { st.T(lang, key) };
    if (string.IsNullOrEmpty(name)) Add("username", "required");
    else if (st.Users.Any(x => State.Same(x.Name, name))) Add("username", "username_taken");
    if (string.IsNullOrEmpty(email)) Add("email", "required");
    else if (!emailRx.IsMatch(email)) Add("email", "email_invalid");
    else if (st.Users.Any(x => State.Same(x.Email, email))) Add("email", "email_taken");
    Ext ext = null;
    if (!string.IsNullOrEmpty(extId))
    {
        ext = st.Exts.Find(x => x.Id == extId && x.User == null);
        if (ext == null) Add("external_user_id", "external_unknown");
    }
    else if (pw == null || pw.Length < 6) Add("password", "password_short");
    if (type < 1 || type > 5) Add("type", "type_invalid");
    if (e.Count > 0) return Errs(422, e);

    var u = st.AddUser(name, email, ext == null ? pw : null, type, lang, Str(b, "instagram_username")?.Trim(), Bool(b, "opt_in") ?? false, !verifyEmail || ext != null);
    if (ext != null) ext.User = u;
    var user = new { id = u.Id, username = u.Name, email = u.Email, lang_id = u.Lang, type = u.Type, instagram_username = u.Insta };
    if (u.Verified) return Ok(new { user, token = st.NewToken(u) }, 201);
    u.VerifyCode = State.Code(8);
    Console.WriteLine($"[mail to {u.Email}] confirm your address: {c.Request.Scheme}://{c.Request.Host}/verify/{u.VerifyCode}");
    return Ok(new { user }, 201);
}));
app.MapGet("/verify/{code}", P((c, b) =>
{
    var u = st.Users.Find(x => x.VerifyCode != null && x.VerifyCode == (string)c.Request.RouteValues["code"]);
    if (u == null) return Results.Text(st.T(1, "not_found"), "text/plain", null, 404);
    u.Verified = true;
    u.VerifyCode = null;
    return Results.Text(st.T(u.Lang, "verified"), "text/plain");
}));
app.MapPost("/oauth/token", P((c, b) =>
{
    var login = Str(b, "username")?.Trim() ?? "";
    var u = st.Users.Find(x => State.Same(x.Name, login) || State.Same(x.Email, login));
    if (u == null) return Err(422, "username", st.T(1, "login_unknown"));
    if (!State.CheckPassword(u, Str(b, "password") ?? "")) return Err(401, "password", st.T(u.Lang, "login_password"));
    if (!u.Verified) return Ok(new { is_registred = true, errors = new { email = new[] { st.T(u.Lang, "verify_email") } } }, 401);
    return Ok(new { token = st.NewToken(u), token_type = "Bearer" });
}));
app.MapPost("/api/login/{provider:regex(^(facebook|apple)$)}", P((c, b) =>
{
    var token = Str(b, "token")?.Trim();
    if (string.IsNullOrEmpty(token)) return Err(422, "token", st.T(1, "required"));
    var ext = st.ExternalIdentity((string)c.Request.RouteValues["provider"], token);
    if (ext.User != null) return Ok(new { is_registred = true, token = ext.User.Verified ? st.NewToken(ext.User) : null });
    return Ok(new { is_registred = false, user = new { id = ext.Id, email = ext.Email } });
}));
app.MapGet("/api/logout", A((u, c, b) =>
{
    st.Tokens.Remove(c.Request.Headers.Authorization.ToString().Substring(7).Trim());
    return Ok(new { message = "Logged out." });
}));

app.Run();
