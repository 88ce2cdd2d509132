namespace Sims4.GameData
{
    /// <summary>
    /// The game's packs; member names are the pack codes matched by name. NOTDEFINED is the
    /// all-ones id that stands for an unknown pack. The other numbers are this project's own
    /// (EP 100+, GP 200+, SP 300+), not taken from the game's data.
    /// </summary>
    public enum GamePackID : ushort
    {
        BASE = 0,
        FP01 = 1,
        EP01 = 101,
        EP02 = 102,
        EP03 = 103,
        EP04 = 104,
        GP01 = 201,
        GP02 = 202,
        GP03 = 203,
        GP04 = 204,
        SP01 = 301,
        SP02 = 302,
        SP03 = 303,
        SP04 = 304,
        SP05 = 305,
        SP06 = 306,
        SP07 = 307,
        SP08 = 308,
        SP09 = 309,
        SP10 = 310,
        SP11 = 311,
        SP12 = 312,
        SP13 = 313,
        SP14 = 314,
        NOTDEFINED = 0xFFFF
    }
}
