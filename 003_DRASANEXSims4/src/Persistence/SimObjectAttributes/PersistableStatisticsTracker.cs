/*
 * Stores statistics as a repeated list of Statistic messages; CraftingProcess nests one of these
 * as its StatisticTracker.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableStatisticsTracker : ProtoMessageBaseReduce<PersistableStatisticsTracker>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public Statistic[] Statistics { get; set; }
        
    }
}
