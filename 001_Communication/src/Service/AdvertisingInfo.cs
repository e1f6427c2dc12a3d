/*
 * An implementation of IAdvertisingInfo that adds no members.
 */
namespace Communication.Service
{
    public class AdvertisingInfo : IAdvertisingInfo
    {
    }
}
