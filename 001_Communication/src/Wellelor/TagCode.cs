/*
 * Result codes for tag selection, including a maximum-selected case.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum TagCode
	{
		AllGoodVibes,
		NoChannelFound,
		MaxTagSelected
	}
}
