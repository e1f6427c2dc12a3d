/*
 * Player visibility: invisible, minimized or maximized; Invisible is the default value.
 */
namespace Communication.Wellelor
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public enum PlayerDisplayState
{
	Invisible,
	Minimized,
	Maximized
}
}
