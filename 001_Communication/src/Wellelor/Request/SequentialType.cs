/*
 * Request sequencing groups; IRequestManager.CancelSequence cancels by one of these.
 */
namespace Communication.Wellelor.Request
{
public enum SequentialType
{
	NotSequential,
	PrioritySession,
	Profile,
	Setlike,
	Session
}
}
