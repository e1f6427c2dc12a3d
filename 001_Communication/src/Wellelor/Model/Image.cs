/*
 * An image URI tagged with a DataOption id, the same key type that Album.Covers and
 * ChannelFilterCategory.Images use.
 */
using System;

namespace Communication.Wellelor.Model
{
    public class Image : DataModel
    {
        #region Properties

        public DataOption Id { get; set; }

        public Uri Uri { get; set; }

        #endregion
    }
}
