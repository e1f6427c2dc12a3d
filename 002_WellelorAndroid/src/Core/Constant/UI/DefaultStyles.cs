using Cyrodor.UI.Dialog;
using Cyrodor.UI.Graphic;

namespace Wellelor.Core.Constant.UI
{
    /// <summary>
    /// The app's look for the styles the toolkit shares.
    /// </summary>
    public static class DefaultStyles
    {
        public static void Apply()
        {
            var dialogStyle = AndroidSystemDialogStyle.Instance;
            dialogStyle.TitleFont = Font.MakeSystemFont(FontType.Regular, FontDimensions.LARGE_FONT_SIZE);
            dialogStyle.MessageFont = Fonts.LIGHT;
            dialogStyle.ButtonFont = Fonts.NORMAL;
        }
    }
}
