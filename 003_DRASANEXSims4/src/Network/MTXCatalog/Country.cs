/*
 * Ties a required country code string to the repeated Price messages listed for that code.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
    /// <summary>
    /// localized price for given country code.
    /// </summary>    
    public class Country : ProtoMessageBaseReduce<Country>
    {
        [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Each Price is written as its own tag 2 entry, and the array keeps the order in which
        /// entries were given.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Price[] Prices { get; set; }
    }
}
