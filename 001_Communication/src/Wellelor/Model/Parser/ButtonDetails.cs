/*
 * Copies the background and text colors of a GButtonDetails into the ButtonDetails model,
 * unchanged.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class ButtonDetails
    {
        public virtual Model.ButtonDetails Parse(GButtonDetails proto)
        {
            return new Model.ButtonDetails
            {
                BackgroundColor = proto.background_color,
                TextColor = proto.text_color
            };
        }
    }
}
