/*
 * Wraps the features in a list that the constructor creates empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class FeatureList : DataModel
    {
        public FeatureList() => Features = new List<Feature>();
        public IList<Feature> Features { get; }
    }
}
