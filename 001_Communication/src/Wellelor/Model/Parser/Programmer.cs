/*
 * Builds a Programmer model from id, name and biography, plus a picture taken from the first
 * picture entry only.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Programmer
    {
        public virtual Communication.Wellelor.Model.Programmer Parse(GProgrammer proto)
        {
            var model = new Communication.Wellelor.Model.Programmer();
            model.Id = proto.id;
            model.Name = proto.name;
            model.Biography = proto.biography;
            if (0 < proto.picture.Count)
            {
                // URI errors are thrown again with context. For a malformed uri "abc" on
                // programmer 7 named X, the message gains a newline and "Additional Infos : Uri
                // abc badly formatted for Programmer Id 7, Name = X ".
                model.Picture = ParserExtension.CatchUriParseException(
                    proto.picture[0].uri,
                    (param) => "\nAdditional Infos : " +
                               "Uri " + param + " for Programmer " +
                               "Id " + model.Id + ", " +
                               "Name = " + model.Name + " ",
                    () =>
                        new Image().Parse(proto.picture[0]));
            }

            return model;
        }
    }
}
