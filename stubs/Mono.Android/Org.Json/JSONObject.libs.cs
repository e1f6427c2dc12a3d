// Stand-in for Org.Json.JSONObject (part used by the libraries 004-012): holds its JSON text.
namespace Org.Json
{
    public partial class JSONObject : Java.Lang.Object
    {
        readonly string json;

        public JSONObject(string json) { this.json = json; }

        public override string ToString() => json;
    }
}
