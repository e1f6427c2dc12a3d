namespace Communication.Wellelor.Model
{
    /// <summary>
    /// Channel update status
    /// </summary>
    public class SetLikeStatusAnswer : DataModel
    {
        #region Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SetLikeStatusAnswer()
            : base()
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Channels whose like status changed as a result of the request.
        /// </summary>
        public ChannelCollection AffectedChannels { get; set; }
		#endregion
	}
}
