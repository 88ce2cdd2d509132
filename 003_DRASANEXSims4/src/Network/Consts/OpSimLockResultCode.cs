
/*
 * Sim lock outcomes; 3, 4 and 6 to 98 are unassigned, and Error sits at 99.
 */
namespace DRASANEX.Sims4.Network.Consts
{
    public enum OpSimLockResultCode
    {
        Set         = 0,
        Changed     = 1,
        Removed     = 2,
        NoResults   = 5,

        // Problems 
        Error       = 99,
    }
}
