/*
 * Two valid-receipt outcomes, one of them marked as making no session modification.
 */
namespace Communication.Wellelor
{
public enum ReceiptStatus
{
	ValidNoSessionModification,
	Valid
}
}
