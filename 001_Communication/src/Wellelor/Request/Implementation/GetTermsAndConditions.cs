/*
 * Builds a GetTermsAndConditionsRequest for the "GetTermsAndConditions" call whose only field is
 * the inherited session Token; the class has no inputs of its own.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetTermsAndConditions : BaseRequest
    {
        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GetTermsAndConditions"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            return new GetTermsAndConditionsRequest
            {
                session_token = Token
            };
        }
    }
}
