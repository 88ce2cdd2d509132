/*
 * Protobuf message with three optional fields: a resource key plus state name and actor name
 * strings. Each defaults to null when not set.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class AnimationStateRequest : ProtoMessageBaseReduce<AnimationStateRequest>
    {
        /// <summary>
        /// DefaultValue(null) declares null as the default, matching the unset state of a reference
        /// property. Asm is a nested message rather than a scalar.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKeys.ResourceKey Asm
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string StateName
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.String)]
        [DefaultValue(null)]
        public string ActorName
        {
            get;
            set;
        }
    }
}
