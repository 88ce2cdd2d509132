/*
 * Enumerates the keys for sorting tray items.
 */
namespace Sims4.UserData
{
	using System;

	public enum TrayItemSortMode
	{
		Default = 0,
		/// <summary>
		/// Shares 0 with Default, so both names are the same value.
		/// </summary>
		Id = 0,
		FileName = 1,
		Name = 2,
		Date = 3,
		Owner = 4,
		Type = 5,
		Source = 6,
		Downloads = 7,
		Favorites = 8,
		Payload = 9,
	}
}
