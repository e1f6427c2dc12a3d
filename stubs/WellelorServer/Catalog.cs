// Stand-in for the Wellelor back end: the catalog it serves, read from catalog.json (embedded, or the file
// named by the Catalog setting).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace WellelorBackEnd
{
    public class Catalog
    {
        public ServerInfo Server { get; set; }
        public List<string> Features { get; set; } = new();
        public int MaxProfiles { get; set; }
        public int MaxSelectedTags { get; set; }
        public SkipLimit SkipLimit { get; set; }
        public List<SeedAccount> Accounts { get; set; } = new();
        public List<Genre> Genres { get; set; } = new();
        public List<TagCategory> TagCategories { get; set; } = new();
        public List<Channel> Channels { get; set; } = new();
        public List<Exclusivity> Exclusivities { get; set; } = new();
        public List<Page> Pages { get; set; } = new();
        public List<LinkItem> Carousel { get; set; } = new();
        public List<Operator> Operators { get; set; } = new();
        public List<string> TopOperators { get; set; } = new();
        public Dictionary<string, string> PairingCodes { get; set; } = new();
        public List<string> Stores { get; set; } = new();
        public Products Products { get; set; }
        public Legal Legal { get; set; }
        public List<ContactCategory> ContactUs { get; set; } = new();

        public IEnumerable<Track> Tracks => Channels.SelectMany(c => c.Tracks);

        public Channel FindChannel(string id) => Channels.FirstOrDefault(c => c.Id == id);

        public Track FindTrack(string id) => Tracks.FirstOrDefault(t => t.Id == id);

        public static Catalog Load(string path)
        {
            using var stream = path != null ? File.OpenRead(path)
                : typeof(Catalog).Assembly.GetManifestResourceStream("WellelorServer.catalog.json");
            return JsonSerializer.Deserialize<Catalog>(stream, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
    }

    public class ServerInfo { public string Version { get; set; } public string Environment { get; set; } }
    public class SkipLimit { public bool PerChannel { get; set; } public int Limit { get; set; } public int DurationMin { get; set; } }
    public class SeedAccount { public string Username { get; set; } public string Password { get; set; } public string Email { get; set; } }
    public class Genre { public string Id { get; set; } public string Name { get; set; } public string VibeCode { get; set; } }
    public class Tag { public string Id { get; set; } public string Name { get; set; } }
    public class TagCategory { public string Id { get; set; } public string Name { get; set; } public string Description { get; set; } public List<Tag> Tags { get; set; } = new(); }
    public class Track { public string Id { get; set; } public string Title { get; set; } public string Artist { get; set; } public string Album { get; set; } public int DurationSec { get; set; } }
    public class MetaOption { public int Id { get; set; } public string Label { get; set; } public string Description { get; set; } }
    public class MetaCategory { public string Id { get; set; } public string Label { get; set; } public List<MetaOption> Options { get; set; } = new(); }

    public class Channel
    {
        public string Id { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Genre { get; set; }
        public List<string> Tags { get; set; } = new();
        public bool Top { get; set; }
        public bool New { get; set; }
        public bool Exclusive { get; set; }
        public List<MetaCategory> MetaCategories { get; set; } = new();
        public List<Track> Tracks { get; set; } = new();
    }

    public class Exclusivity { public string Id { get; set; } public string Name { get; set; } public List<string> Channels { get; set; } = new(); }

    public class Section
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string ItemType { get; set; }
        public List<string> Channels { get; set; } = new();
        public List<LinkItem> Banners { get; set; } = new();
        public List<LinkItem> Links { get; set; } = new();
    }

    public class LinkItem { public string Id { get; set; } public string Label { get; set; } public string SubLabel { get; set; } public string Image { get; set; } public string Link { get; set; } }
    public class Page { public string Id { get; set; } public string Label { get; set; } public List<Section> Sections { get; set; } = new(); }

    public class Operator
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool Cyrodor { get; set; }
        public bool Visible { get; set; }
        public List<string> Languages { get; set; } = new();
        public List<string> LoginModes { get; set; } = new();
        public List<string> Networks { get; set; } = new();
        public string LoginUrl { get; set; }
        public string RedirectTokenParam { get; set; }
    }

    public class Product { public string Id { get; set; } public int DurationSec { get; set; } public int TrialSec { get; set; } public string Url { get; set; } }
    public class Products { public List<Product> Subscriptions { get; set; } = new(); public List<Product> Purchases { get; set; } = new(); }
    public class Legal { public string Terms { get; set; } public string Privacy { get; set; } }
    public class ContactCategory { public string Key { get; set; } public string Text { get; set; } }
}
