
namespace DRASANEX.Sims4.Network.Consts
{
    /// <summary>
    /// Essentially runtime and persistence module shared message and operation codes
    /// </summary>
    public enum OpCodeTypes
    {
        /// <summary>
        /// Zero is the default, so an unset or missing op code reads as Invalid and not as a real
        /// operation.
        /// </summary>
        Invalid      =  0,

        // Universally shared universe codes
        DeleteComplete = 1, // Sent from server -> client for clients moving zones.
    }
}
