/*
 * Lists the picture stretch modes None, Fill, Uniform and UniformToFill.
 */
namespace Sims4TrayImporter {
	public enum PictureBoxStretchMode {
		None, Fill, Uniform, UniformToFill
	}
}
