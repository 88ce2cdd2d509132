/*
 * Defines an internal enumeration of folder origins, numbered from None (0) to Deltas (5).
 */
namespace Sims4TrayImporter {
	enum FolderOrigin {
		None = 0, Custom = 1, UserMods = 2, Common = 3, Packs = 4, Deltas = 5,
	}
}
