namespace Communication.Wellelor.Request.Parser
{
	internal class ErrorParser
	{
	}
}
