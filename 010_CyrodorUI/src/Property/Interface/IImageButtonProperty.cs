namespace Cyrodor.UI.Property.Interface
{
    public interface IImageButtonProperty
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
    }
}
