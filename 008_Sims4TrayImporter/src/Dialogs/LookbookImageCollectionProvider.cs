/*
 * Defines the tray image collection kinds and image sizes; the two Sim sizes use explicit values
 * 18 and 19 instead of continuing the sequence.
 */
namespace Sims4TrayImporter.Dialogs
{
    internal enum TrayImageCollectionType
    {
        None,

        Household,

        Lot,

        Room,
    }
    internal enum TrayImageSize
    {
        Mini,

        Small,

        Medium,

        Large,

        Big,

        SimMedium = 18,

        SimLarge = 19,
    }
}
