/*
 * Photo metadata contract that extends the shared media data with artist, creation date, pixel
 * dimensions and location.
 */
using System;

namespace Cyrodor.Chromecast.Model {

	public interface IPhotoMediaData: IMediaData {
		String Artist { get; set; }
		DateTime? CreationDate { get; set; }
		Int32? Height { get; set; }
		Double? LocationLatitude { get; set; }
		Double? LocationLongitude { get; set; }
		String LocationName { get; set; }
		Int32? Width { get; set; }
	}
}
