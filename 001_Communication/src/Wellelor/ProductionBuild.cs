/*
 * Holds a settable flag that marks whether the build is production.
 */
namespace Communication.Wellelor
{
	public class ProductionBuild : IProductionBuild
	{
		public bool IsProductionBuild { get; set; }
	}
}
