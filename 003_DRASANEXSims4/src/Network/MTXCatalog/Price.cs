/*
 * Holds one price entry, listed by Country. The amount is a float, and the currency, currency type
 * and price type are strings.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
    /// <summary>
    /// product price
    /// </summary>    
    public class Price : ProtoMessageBaseReduce<Price>
    {
        /// <summary>
        /// Fields 1 to 4 are labelled Required, so under proto2 rules a Price lacking any of them
        /// is not well formed. The dates at tags 5 and 6 are optional and default to 0.
        /// </summary>
        [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float PriceValue { get; set; }

        [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string Currency { get; set; }

        /// <summary>
        /// Currency and CurrencyType are independent strings; nothing here checks that they agree.
        /// </summary>
        [ProtoMember(3, ValueTypes.String, Kind = LabelKinds.Required)]
        public string CurrencyType { get; set; }

        [ProtoMember(4, ValueTypes.String, Kind = LabelKinds.Required)]
        public string PriceType { get; set; }

        [ProtoMember(5, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong StartDate { get; set; }

        [ProtoMember(6, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong EndDate { get; set; }
    }
}
