/*
 * Declares a protobuf message with a string at tag 1 and a uint32 at tag 2, encoded through the
 * shared ProtoMessageBaseReduce base.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Exchange
{
    public class ExchangeWebserverUri : ProtoMessageBaseReduce<ExchangeWebserverUri>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Baseuri { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Foldermodulos { get; set; }
    }
}
