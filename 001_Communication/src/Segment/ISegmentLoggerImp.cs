/*
 * Lower-level logging contract that takes event names, screen IDs, user IDs and property lists
 * directly. Initialize gets the key, proxy address and debug flag as arguments.
 */
namespace Communication.Segment
{
using System.Collections.Generic;
public interface ISegmentLoggerImp
{
	string AppsFlyerId { get; }

	void Alias(string newID);

	void Flush();

	void Identify(string userID, List<ISegmentLogProperty> traits);

	void Initialize(string key, string proxyAddress, bool debugEnabled);

	void Reset();

	void Screen(string screenID, List<ISegmentLogProperty> properties);

	void Track(string eventName, List<ISegmentLogProperty> properties);
}
}
