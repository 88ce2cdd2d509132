/*
 * Lists body slots with no explicit values, so each member's number is its position counted from
 * zero. None is 0, Hat 1, Hair 2, and SkinOverlay, the last of 59 members, is 58.
 */
namespace Sims4.GameData.Resources.Enums
{
    /// <summary>
    /// The underlying type defaults to int. Inserting or reordering a member shifts every later
    /// number.
    /// </summary>
    public enum BodyType
    {
        /// <summary>
        /// None is 0, which is also the default value of this type.
        /// </summary>
        None,
        Hat,
        Hair,
        Head,
        Face,
        FullBody,
        UpperBody,
        LowerBody,
        Shoes,
        Cummerbund,
        Earrings,
        Glasses,
        Necklace,
        Gloves,
        WristLeft,
        WristRight,
        LipRingLeft,
        LipRingRight,
        NoseRingLeft,
        NoseRingRight,
        BrowRingLeft,
        BrowRingRight,
        IndexFingerLeft,
        IndexFingerRight,
        RingFingerLeft,
        RingFingerRight,
        MiddleFingerLeft,
        MiddleFingerRight,
        FacialHair,
        Lipstick,
        EyeShadow,
        EyeLiner,
        Blush,
        Facepaint,
        Eyebrows,
        Eyecolor,
        Socks,
        Mascara,
        SkindetailCreaseForehead,
        SkindetailFreckles,
        SkindetailDimpleLeft,
        SkindetailDimpleRight,
        Tights,
        SkindetailMoleLipLeft,
        SkindetailMoleLipRight,
        /// <summary>
        /// TattooArmLowerLeft is 45, and the tattoo slots run to 54.
        /// </summary>
        TattooArmLowerLeft,
        TattooArmUpperLeft,
        TattooArmLowerRight,
        TattooArmUpperRight,
        TattooLegLeft,
        TattooLegRight,
        TattooTorsoBackLower,
        TattooTorsoBackUpper,
        TattooTorsoFrontLower,
        TattooTorsoFrontUpper,
        SkindetailMoleCheekLeft,
        SkindetailMoleCheekRight,
        SkindetailCreaseMouth,
        /// <summary>
        /// SkinOverlay is 58.
        /// </summary>
        SkinOverlay
    }
}
