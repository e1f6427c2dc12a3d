/*
 * Request exclusivity mode, either None or RefreshSession; None is the default.
 */
namespace Communication.Wellelor.Request
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public enum Exclusivity
{
	None,
	RefreshSession
}
}
