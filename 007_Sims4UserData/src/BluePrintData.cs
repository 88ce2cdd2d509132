/*
 * Holds a blueprint's lot object list and raw architecture bytes beside a 64-bit value that
 * defaults to zero, and shows as an expandable object in property grids.
 */
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.LotTemplatePB;
using System;
using System.ComponentModel;

namespace Sims4.UserData
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BluePrintData : IBuildMetaData
    {
        public UInt64 Unknown { get; set; } = 0;
        public LotObjectList LotObjectList { get; set; }
        public Byte[] Architecture { get; set; }
    }
}
