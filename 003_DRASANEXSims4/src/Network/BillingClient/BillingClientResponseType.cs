/*
 * Two-value result enum where Success is 0 and Failure is 1, by implicit numbering.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.BillingClient
{
    public enum BillingClientResponseType
    {
        Success,
        Failure
    }
}
