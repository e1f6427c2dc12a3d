/*
 * Holds the Uri of one image, as used for covers and icons.
 */
using System;

namespace Wellelor.Core.Data.Model
{
    public class ImageData
    {
        public Uri Uri { get; set; }
    }
}
