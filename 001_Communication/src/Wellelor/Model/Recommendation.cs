/*
 * Wraps a single Channel as a recommendation; Channel stays null until assigned.
 */
namespace Communication.Wellelor.Model
{
	public class Recommendation : DataModel
	{
		#region Constructors

		public Recommendation()
		{

		}

		#endregion

		#region Public Properties

		public Channel Channel { get; set; }

		#endregion
	}
}
