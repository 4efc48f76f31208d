/*
 * Payload-free response parameter whose response type comes from the constructor argument rather
 * than being fixed; GetContent yields an empty byte array.
 */
namespace BRITETO.Models.ResponseModels.Parameters
{
    public class NullResponseParameter(ResponseType type) : IResponseParameter
    {
        private ResponseType ResponseType { get; } = type;

        public ResponseType GetResponseType()
        {
            return ResponseType;
        }

        public byte[] GetContent() => [];

        public bool Verify()
        {
            return true;
        }
    }
}
