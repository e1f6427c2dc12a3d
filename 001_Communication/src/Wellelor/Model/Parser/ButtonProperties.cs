/*
 * Copies eight button style fields, each together with its presence flag. This lets the model tell
 * an unset field from one set to a default value, such as a border width of 0 or Rounded set to
 * false.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    /// <summary>
    /// Each Is…Specified flag tells whether the server sent that field.
    /// </summary>
    class ButtonProperties
    {
        public virtual Model.ButtonProperties Parse(GButtonProperties proto)
        {
            // Values are copied even when their flag is false, so a consumer has to check the flag
            // before relying on the value.
            return new Model.ButtonProperties
            {
                Text = proto.text,
                IsTextSpecified = proto.ShouldSerializetext(),
                TextColor = proto.text_color,
                IsTextColorSpecified = proto.ShouldSerializetext_color(),
                TextFontSize = proto.text_font_size,
                IsTextFontSizeSpecified = proto.ShouldSerializetext_font_size(),
                TextFontType = proto.text_font_type,
                IsTextFontTypeSpecified = proto.ShouldSerializetext_font_type(),
                BackgroundColor = proto.background_color,
                IsBackgroundColorSpecified = proto.ShouldSerializebackground_color(),
                BorderColor = proto.border_color,
                IsBorderColorSpecified = proto.ShouldSerializeborder_color(),
                BorderWidth = proto.border_width,
                IsBorderWidthSpecified = proto.ShouldSerializeborder_width(),
                Rounded = proto.rounded,
                IsRoundedSpecified = proto.ShouldSerializerounded()
            };
        }
    }
}
