/*
 * Gives tag categories int values written as character literals, so each number is that
 * character's code. Mood is 64 and the run climbs by one with no gaps to NudePart at 112, covering
 * 49 members.
 */
namespace Sims4.GameData.Enums
{
    /// <summary>
    /// A cast yields the code directly: (int)TagCategory.Skill is 71, from 'G'.
    /// </summary>
    public enum TagCategory : int
    {
        Mood = '@',
        Color = 'A',
        Style = 'B',
        Theme = 'C',
        AgeAppropriate = 'D',
        Archetype = 'E',
        OutfitCategory = 'F',
        Skill = 'G',
        EyeColor = 'H',
        Persona = 'I',
        Special = 'J',
        HairColor = 'K',
        ColorPalette = 'L',
        Hair = 'M',
        FacialHair = 'N',
        Hat = 'O',
        FaceMakeup = 'P',
        Top = 'Q',
        Bottom = 'R',
        FullBody = 'S',
        Shoes = 'T',
        BottomAccessory = 'U',
        BuyCatEE = 'V',
        BuyCatPA = 'W',
        BuyCatLD = 'X',
        BuyCatSS = 'Y',
        BuyCatVO = 'Z',
        Uniform = '[',
        /// <summary>
        /// The backslash must be escaped in the literal; its code 92 sits between Uniform at 91 and
        /// BuyCatMAG at 93.
        /// </summary>
        Accessories = '\\',
        BuyCatMAG = ']',
        FloorPattern = '^',
        WallPattern = '_',
        Fabric = '`',
        Build = 'a',
        Pattern = 'b',
        HairLength = 'c',
        HairTexture = 'd',
        TraitGroup = 'e',
        SkinHue = 'f',
        Reward = 'g',
        TerrainPaint = 'h',
        EyebrowThickness = 'i',
        EyebrowShape = 'j',
        Ensemble = 'k',
        SkintoneType = 'l',
        Occult = 'm',
        SkintoneBlend = 'n',
        GenderAppropriate = 'o',
        NudePart = 'p'
    }
}
