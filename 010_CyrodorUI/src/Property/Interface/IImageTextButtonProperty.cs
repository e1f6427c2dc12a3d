using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IImageTextButtonProperty
    {
        /// <summary>
        /// Image button can display image from the Resource (R.drawable) or from the Assets folder
        /// Simply specify the name of the image file (without the extension)
        /// </summary>
        string Image { get; set; }

        /// <summary>
        /// Image button can display image from the Resource (R.drawable) or from the Assets folder
        /// Simply specify the name of the image file (without the extension)
        /// </summary>
        string ImagePressed { get; set; }

        /// <summary>
        /// Gap between the image and the text.
        /// </summary>
        int PaddingImageText { get; set; }

        /// <summary>
        /// Where the text sits relative to the image.
        /// </summary>
        TextPosition TextPosition { get; set; }
    }
}
