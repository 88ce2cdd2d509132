/*
 * Defines a message that carries a nucleus id, a reference value and a persona string, optional
 * social and exchange control messages, an error enum and an access token. All seven fields are
 * optional: scalars and the enum default to 0, and strings and messages default to null.
 */
namespace DRASANEX.Sims4.Network.RestApi {
    using DRASANEX.Sims4.Network.Social;
    using DRASANEX.Sims4.Network.Exchange;
    using DRASANEX.Sims4.Network.Consts;
    using ProtoBuffer.Serialization;
    using System;
    
    
    public class RestControlMessage : ProtoMessageBaseReduce<RestControlMessage> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong NucleusId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong Ref {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.String)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public string Persona {
            get;
            set;
        }

        /// <summary>
        /// Social and Exchange are separate optional sub-messages at fields 4 and 5, so either,
        /// both or neither may be set.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SocialControlMessage Social {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ExchangeControlMessage Exchange {
            get;
            set;
        }

        /// <summary>
        /// Enum field 6 defaults to 0, so an unset ErrorMessage reads as the RestApiErrorMessages
        /// value 0.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
        [global::System.ComponentModel.DefaultValue(0)]
        public RestApiErrorMessages ErrorMessage {
            get;
            set;
        }

        /// <summary>
        /// Field 7 is the highest number in this message, and the token is stored as an ordinary
        /// protobuf string.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, global::ProtoBuffer.Serialization.ValueTypes.String)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public string AccessToken {
            get;
            set;
        }
    }
}
