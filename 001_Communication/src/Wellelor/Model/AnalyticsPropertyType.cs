/*
 * Kind of value an analytics property holds: unknown, number or text.
 */
namespace Communication.Wellelor.Model
{
public enum AnalyticsPropertyType
{
	Unknown,
	Number,
	Text
}
}
