/*
 * Contract for one named property passed with analytics logging calls.
 */
namespace Communication.Segment
{
public interface ISegmentLogProperty
{
	string Name { get; }
}
}
