/*
 * Encoding choice for a repeated field, with NotSet zero as default.
 */
namespace ProtoBuffer.Serialization
{
    public enum ProtoPackMode : byte
    {
        NotSet = 0,
        Normal = 1,
        Packed = 2
    }
}
