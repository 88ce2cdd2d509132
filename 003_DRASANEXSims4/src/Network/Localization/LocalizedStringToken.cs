/*
 * Protobuf message for one substitution value inside a LocalizedString. A required TokenType tags
 * the token, and the other 32 optional fields hold the possible payloads: sim names and ids, a
 * nested LocalizedString, a number, persona and account data, and zone, event, skill, trait, bit,
 * catalog, career and memory data. It can also hold raw text and a date. The constructor sets Type
 * to Invalid, which matches the DefaultValue attribute.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Consts;

namespace DRASANEX.Sims4.Network.Localization
{
	public class LocalizedStringToken : ProtoMessageBaseReduce<LocalizedStringToken>
	{


		#region Public Fields

		/// <summary>
		/// Required, so it is expected on the wire even when it holds Invalid (0).
		/// </summary>
		[ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
		[DefaultValue(TokenType.Invalid)]
		public TokenType Type { get; set; }

		/// <summary>
		/// Enum from the Consts namespace. DefaultValue(0) means its zero member, whatever that
		/// member is named.
		/// </summary>
		[ProtoMember(2, ValueTypes.Enum)]
		[DefaultValue(0)]
		public SocialRichDataType RdlType { get; set; }

		[ProtoMember(3, ValueTypes.String)]
		[DefaultValue(null)]
		public string FirstName { get; set; }

		[ProtoMember(4, ValueTypes.String)]
		[DefaultValue(null)]
		public string LastName { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint FullNameKey { get; set; }

		[ProtoMember(6, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsFemale { get; set; }

		[ProtoMember(7, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		/// <summary>
		/// Nested LocalizedString, which makes tokens and strings mutually recursive. A deep chain
		/// nests one message per level.
		/// </summary>
		[ProtoMember(8, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString TextString { get; set; }

		/// <summary>
		/// A 32-bit float, so integers above 2^24 lose precision: 16777217 is stored as 16777216.
		/// </summary>
		[ProtoMember(9, ValueTypes.Float)]
		[DefaultValue(0)]
		public float Number { get; set; }

		[ProtoMember(10, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong PersonaId { get; set; }

		[ProtoMember(11, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong AccountId { get; set; }

		[ProtoMember(12, ValueTypes.String)]
		[DefaultValue(null)]
		public string PersonaString { get; set; }

		[ProtoMember(13, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(14, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint WorldId { get; set; }

		[ProtoMember(15, ValueTypes.String)]
		[DefaultValue(null)]
		public string ZoneName { get; set; }

		[ProtoMember(16, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong EventId { get; set; }

		[ProtoMember(17, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint EventTypeHash { get; set; }

		[ProtoMember(18, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint SkillNameHash { get; set; }

		[ProtoMember(19, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint SkillLevel { get; set; }

		[ProtoMember(20, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SkillGuid { get; set; }

		[ProtoMember(21, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint TraitNameHash { get; set; }

		[ProtoMember(22, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TraitGuid { get; set; }

		[ProtoMember(23, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint BitNameHash { get; set; }

		[ProtoMember(24, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong BitGuid { get; set; }

		[ProtoMember(25, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CatalogNameKey { get; set; }

		[ProtoMember(26, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CatalogDescriptionKey { get; set; }

		[ProtoMember(27, ValueTypes.String)]
		[DefaultValue(null)]
		public string CustomName { get; set; }

		[ProtoMember(28, ValueTypes.String)]
		[DefaultValue(null)]
		public string CustomDescription { get; set; }

		[ProtoMember(29, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong CareerUid { get; set; }

		[ProtoMember(30, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong MemoryId { get; set; }

		[ProtoMember(31, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint MemoryStringHash { get; set; }

		[ProtoMember(32, ValueTypes.String)]
		[DefaultValue(null)]
		public string RawText { get; set; }

		/// <summary>
		/// Nested message built from the date parts in LocalizedDateAndTimeData.
		/// </summary>
		[ProtoMember(33, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedDateAndTimeData DateAndTime { get; set; }


		#endregion //Public Fields


		#region Constructors

		/// <summary>
		/// Invalid is 0, so this matches both the zero default of an int-backed enum and the
		/// DefaultValue attribute on Type.
		/// </summary>
		public LocalizedStringToken()
            : base()
        {
            Type = LocalizedStringToken.TokenType.Invalid;
         }


		#endregion //Constructors


		#region Enumerations

		/// <summary>
		/// Backed by int and numbered 0 through 8 with no gaps. These numbers are what the Enum
		/// field writes, so reordering or renumbering changes the wire format.
		/// </summary>
		public enum TokenType : int
		{
			Invalid = 0,
			Sim = 1,
			String = 2,
			RawText = 3,
			Number = 4,
			Object = 5,
			DateAndTime = 6,
			Richdata = 7,
			StringList = 8,
		}


		#endregion //Enumerations
	}
}
