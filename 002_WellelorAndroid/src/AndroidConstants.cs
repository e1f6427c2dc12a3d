/*
 * Holds one string constant that Android code uses as a key.
 */
namespace Wellelor.Android
{
    public class AndroidConstants
    {
        public const string MARKETINGCLOUD_OPENDIRECT_KEY = "MarketingCloudOpenDirectKey";
    }
}
