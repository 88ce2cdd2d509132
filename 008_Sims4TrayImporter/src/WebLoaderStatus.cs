/*
 * Lists the load states a web loader reports, from success to offline and failure.
 */
namespace Sims4TrayImporter
{
    public enum WebLoaderStatus
    {
        None,
        DocumentLoaded,
        Offline,
        ConnectionFailure,
        DocumentError,
    }
}
