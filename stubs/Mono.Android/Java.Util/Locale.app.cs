// Stand-in for java.util.Locale: a language and a country.
namespace Java.Util
{
    public sealed partial class Locale : global::Java.Lang.Object
    {
        public Locale(string language, string country)
        {
            Language = language;
            Country = country;
        }

        public string Language { get; }

        public string Country { get; }
    }
}
