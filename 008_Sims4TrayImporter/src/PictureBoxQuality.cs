/*
 * Lists the picture quality levels Default, Low, Medium and High.
 */
namespace Sims4TrayImporter {
	public enum PictureBoxQuality {
		Default, Low, Medium, High
	}
}
