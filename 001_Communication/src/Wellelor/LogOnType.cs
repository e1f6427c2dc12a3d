/*
 * How a user logged on; None is the default zero value.
 */
using Communication.Wellelor.Model;
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum LogOnType
	{
		None,
		Facebook,
		UserNamePassword,
		GuestMode,
		Apple,
		Unknown
	}
}
