/*
 * Turns a feature message into a Feature model. Parse creates the model, and FillModel copies the
 * name and each map entry's key and value into MapEntry. FillModel is protected static, so derived
 * parsers can call it too.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Feature
    {
        public virtual Communication.Wellelor.Model.Feature Parse(GFeature proto)
        {
            Communication.Wellelor.Model.Feature model = new Communication.Wellelor.Model.Feature();
            FillModel(proto, model);
            return model;
        }

        protected static void FillModel(GFeature proto, Communication.Wellelor.Model.Feature model)
        {
            model.Name = proto.name;
            foreach (var item in proto.map_entry)
            {
                model.MapEntry.Add(item.key, item.value);
            }
        }
    }
}
