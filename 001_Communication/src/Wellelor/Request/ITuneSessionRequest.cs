/*
 * Internal contract for requests that accept a tune token through a write-only property.
 */
namespace Communication.Wellelor.Request
{
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
interface ITuneSessionRequest
{
	string TuneToken { set; }
}
}
