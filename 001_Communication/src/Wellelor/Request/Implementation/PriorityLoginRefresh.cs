/*
 * Behaves exactly like LoginRefresh but reports the PrioritySession sequential type.
 */
namespace Communication.Wellelor.Request.Implementation
{
	internal class PriorityLoginRefresh : LoginRefresh
	{
		public override SequentialType SequentialType
		{
			get
			{
				return SequentialType.PrioritySession;
			}
		}
	}
}
