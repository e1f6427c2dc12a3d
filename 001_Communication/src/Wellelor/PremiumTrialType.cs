/*
 * Premium trial kind: none, interval-based or fixed; None is the default.
 */
namespace Communication.Wellelor
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public enum PremiumTrialType
{
	None,
	Interval,
	Fixed
}
}
