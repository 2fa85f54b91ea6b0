// Stand-in for the game's API server: the in-memory game state (seeded from data.json) and the JSON shapes the app reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

/// <summary>
/// State reads data.json once and then lives only in memory, mutated by the routes while they hold
/// Lock. Event start and end come as day offsets and become dates relative to the day State is
/// built. No score is stored: Points sums the points of activities whose status is "validate",
/// across all categories when cat is 0, and badges, levels and group scores are recomputed from it
/// per response. T picks the text for a 1-based language, clamped to the translations present, then
/// formats it with the arguments. Passwords are kept as "salt:SHA-256 hex" and checked by rehashing
/// with the stored salt.
/// </summary>
class Cat { public int Id; public string Name; public JsonNode Content; public int[] Levels; }

class Act
{
    public int Id, Category, Points;
    public bool Premium, IsEvent;
    public string Lat, Lon, Picture, Url;
    public string[] Cantons;
    public JsonNode Content;
    public DateTime Start, End;
}

class User
{
    public int Id, Type, Lang, AcceptCg;
    public string Name, Email, Hash, Insta, VerifyCode;
    public bool OptIn, Verified;
    public Dictionary<int, string> Status = new Dictionary<int, string>();
}

class Ext { public string Id, Provider, Token, Email; public User User; }

class Group { public int Id; public string Name; public User Owner; public List<User> Members = new List<User>(); }

class Invite { public string Code; public Group Group; public User To, From; }

class Notif { public int Id; public User To; public string Action, Message; public bool Active; public JsonObject Params; }

class State
{
    public const int MaxMembers = 10;
    public readonly object Lock = new object();
    public List<Cat> Cats;
    public List<Act> Acts = new List<Act>();
    public JsonNode Models;
    public double ChallengesVersion, EventsVersion;
    public List<User> Users = new List<User>();
    public Dictionary<string, User> Tokens = new Dictionary<string, User>();
    public List<Ext> Exts = new List<Ext>();
    public List<Group> Groups = new List<Group>();
    public List<Invite> Invites = new List<Invite>();
    public List<Notif> Notifs = new List<Notif>();
    public HashSet<string> Recommended = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    int nextUser = 1, nextGroup = 1, nextNotif = 1, nextExt = 1;
    JsonObject texts;

    public State(string file)
    {
        var root = JsonNode.Parse(File.ReadAllText(file), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsObject();
        ChallengesVersion = (double)root["versions"]["challenges"];
        EventsVersion = (double)root["versions"]["events"];
        texts = root["texts"].AsObject();
        Models = root["car_models"];
        Cats = root["categories"].AsArray().Select(c => new Cat
        {
            Id = (int)c["id"], Name = (string)c["name"], Content = c["content"],
            Levels = c["levels"].AsArray().Select(l => (int)l).ToArray()
        }).ToList();
        var today = DateTime.Today;
        foreach (var a in root["challenges"].AsArray().Concat(root["events"].AsArray()))
        {
            bool ev = a["start"] != null;
            Acts.Add(new Act
            {
                Id = (int)a["id"], Category = ev ? 0 : (int)a["category"], Points = (int)a["points"],
                Premium = !ev && (bool)a["premium"], IsEvent = ev,
                Lat = ((double)a["lat"]).ToString(System.Globalization.CultureInfo.InvariantCulture),
                Lon = ((double)a["long"]).ToString(System.Globalization.CultureInfo.InvariantCulture),
                Picture = (string)a["picture"], Url = (string)a["url"],
                Cantons = a["cantons"].AsArray().Select(x => (string)x).ToArray(),
                Content = a["content"],
                Start = ev ? today.AddDays((int)a["start"]) : default,
                End = ev ? today.AddDays((int)a["end"]) : default
            });
        }
        foreach (var u in root["users"].AsArray())
            AddUser((string)u["username"], (string)u["email"], (string)u["password"], (int)u["type"], 1, null, false, true).AcceptCg = (int)u["accept_cg"];
    }

    public string T(int lang, string key, params object[] args)
    {
        var arr = texts[key].AsArray();
        return string.Format((string)arr[Math.Clamp(lang, 1, arr.Count) - 1], args);
    }

    public static string Code(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();

    public static string HashPassword(string pw, string salt = null)
    {
        salt ??= Code(8);
        return salt + ":" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + pw)));
    }

    public static bool CheckPassword(User u, string pw) => u.Hash != null && HashPassword(pw, u.Hash.Split(':')[0]) == u.Hash;

    public static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    public User AddUser(string name, string email, string pw, int type, int lang, string insta, bool optIn, bool verified)
    {
        var u = new User
        {
            Id = nextUser++, Name = name, Email = email, Hash = pw == null ? null : HashPassword(pw), Type = type, Lang = lang,
            Insta = string.IsNullOrEmpty(insta) ? null : insta, OptIn = optIn, AcceptCg = 1, Verified = verified
        };
        Users.Add(u);
        return u;
    }

    public string NewToken(User u)
    {
        var t = Code(20);
        Tokens[t] = u;
        return t;
    }

    public Ext ExternalIdentity(string provider, string token)
    {
        var e = Exts.Find(x => x.Provider == provider && x.Token == token);
        if (e == null)
        {
            var local = new string(token.ToLowerInvariant().Where(char.IsAsciiLetterOrDigit).Take(20).ToArray());
            e = new Ext { Id = "ext-" + nextExt++, Provider = provider, Token = token, Email = (local.Length > 0 ? local : "rider") + "@" + provider + ".example" };
            Exts.Add(e);
        }
        return e;
    }

    public Group AddGroup(string name, User owner)
    {
        var g = new Group { Id = nextGroup++, Name = name, Owner = owner };
        g.Members.Add(owner);
        Groups.Add(g);
        return g;
    }

    public void Notify(User to, string action, string message, bool active, JsonObject prms) =>
        Notifs.Add(new Notif { Id = nextNotif++, To = to, Action = action, Message = message, Active = active, Params = prms });

    public int Points(User u, int cat = 0) =>
        Acts.Where(a => u.Status.GetValueOrDefault(a.Id) == "validate" && (cat == 0 || a.Category == cat)).Sum(a => a.Points);

    public static int Level(Cat c, int points) => c.Levels.Count(l => points >= l);

    public object ActJson(Act a) => new
    {
        id = a.Id, lat = a.Lat, @long = a.Lon, points = a.Points, picture = a.Picture, premium = a.Premium,
        cantons = a.Cantons, content = a.Content
    };

    public object[] Badges(User u) => Cats.Select(c => (c, p: Points(u, c.Id))).Where(t => t.p > 0)
        .Select(t => (object)new { id_category = t.c.Id, level = Level(t.c, t.p), points = t.p }).ToArray();

    public object UserJson(User u) => new
    {
        id = u.Id, username = u.Name, email = u.Email, instagram_username = u.Insta, type = u.Type, lang_id = u.Lang,
        opt_in = u.OptIn, accept_cg = u.AcceptCg, score = Points(u), badges = Badges(u),
        badgesLevel = Cats.SelectMany(c => new[] { 0 }.Concat(c.Levels).Select(p => new { category_id = c.Id, points = p })).ToArray()
    };

    public object MemberJson(User u) => new { id = u.Id, username = u.Name, score = Points(u), type = u.Type, badges = Badges(u) };

    public object GroupJson(Group g) => new
    {
        id = g.Id, name = g.Name, score = g.Members.Sum(m => Points(m)), nb_users = g.Members.Count,
        type = g.Owner.Type, owner_user_id = g.Owner.Id
    };
}
