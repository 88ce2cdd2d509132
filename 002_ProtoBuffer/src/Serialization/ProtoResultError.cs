/*
 * Reason a field read failed, with None zero as default.
 */
namespace ProtoBuffer.Serialization
{
    public enum ProtoResultError
    {
        None = 0,
        EndOfStream = 1,
        BadFormat = 2,
        Unknown = 3
    }
}
