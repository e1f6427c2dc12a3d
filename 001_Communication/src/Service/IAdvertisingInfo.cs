/*
 * An interface that declares no members.
 */
namespace Communication.Service
{
    public interface IAdvertisingInfo
    {
    }
}
