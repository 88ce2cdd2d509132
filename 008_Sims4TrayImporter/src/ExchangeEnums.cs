namespace DRASANEX.Sims4.Network.Exchange
{
	// The lot and room kinds that TrayItemInfoView names; 003 keeps these fields as plain numbers
	// (TrayBlueprintMetadata.VenueType, TrayRoomBlueprintMetadata.RoomType), which are cast to these at
	// the call sites. None is 0, the fields' default; the numbers of the others are not known here,
	// so they follow in the order named.
	public enum VenueType : ulong
	{
		None, Residential, Community, Restaurant, NightClub, Sports, Bar, Hospital, Museum
	}

	public enum RoomType : uint
	{
		None, Backyard, Plex, Entertainment, Utility, Bedroom, Kids, Bathroom, Kitchen, Cooking, Outdoor, Garden
	}
}
