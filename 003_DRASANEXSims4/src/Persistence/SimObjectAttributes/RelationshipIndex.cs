/*
 * Indexes relationship kinds with contiguous values from 0 to 17. The first six cover parents and
 * grandparents, and None sits at 6, between them and the broader kinds.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public enum RelationshipIndex
    {
        Mother                  = 0,
        Father                  = 1,
        MothersMom              = 2,
        MothersFather           = 3,
        FathersMom              = 4,
        FathersFather           = 5,
        /// <summary>
        /// None is 6 rather than 0, so a default value of 0 reads as Mother.
        /// </summary>
        None                    = 6,
        Parent                  = 7,
        Sibling                 = 8,
        Spouse                  = 9,
        Unused1                 = 10,
        Unused2                 = 11,
        Descendant              = 12,
        Grandparent             = 13,
        Grandchild              = 14,
        SiblingsChildren        = 15,
        ParentsSibling          = 16,
        Cousin                  = 17,
    }
}
