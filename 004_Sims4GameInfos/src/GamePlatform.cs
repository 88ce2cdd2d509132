namespace Sims4.GameInfos
{
	/// <summary>
	/// The supported operating systems the Sims 4 is created for.
	/// </summary>
	public enum GamePlatform
	{
		/// <summary>
		/// The platform could not be determined.
		/// </summary>
		Unknown,
		
		/// <summary>
		/// The game is designed for Microsoft Windows.
		/// </summary>
		Windows,
		
		/// <summary>
		/// The game is designed for Apple Macintosh OSX.
		/// </summary>
		MacOSX
	}
}
