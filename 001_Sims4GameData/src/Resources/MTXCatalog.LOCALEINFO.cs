/*
 * Fills a LOCALEINFO from a protobuf stream. Deserialize reads every field through a ProtoReader,
 * using the field table that CreateHelpers returns. It stores field 1 as CountryCode, keeps any
 * other field in UninterpretedFields and records each field number seen in PresentFieldList. It
 * fills the instance it is called on and returns that same instance.
 */
namespace Sims4.GameData.Resources
{
    using System.Collections.Generic;
    using System.IO;

    using ProtoBuffer.Serialization;

    public partial class MTXCatalog
    {
        public partial class LOCALEINFO
        {
            public LOCALEINFO Deserialize(Stream stream)
            {
                ProtoReader reader = new ProtoReader(stream, true);

                foreach (var protoFieldResult in reader.ReadAllMessages(this.CreateHelpers()))
                {
                    if (protoFieldResult.number == 1)
                    {
                        this.CountryCode = protoFieldResult.value as string;
                    }
                    else
                    {
                        // The lists are made only when a field needs them, so UninterpretedFields
                        // stays null unless an unknown field appears, and PresentFieldList stays
                        // null for an empty message.
                        if (this.UninterpretedFields == null)
                        {
                            this.UninterpretedFields = new List<ProtoFieldResult>();
                        }
                        this.UninterpretedFields.Add(protoFieldResult);
                    }

                    if (this.PresentFieldList == null)
                    {
                        this.PresentFieldList = new List<int>();
                    }
                    // A field number that repeats is recorded once, so the list holds distinct
                    // numbers in the order they first appear.
                    if (!this.PresentFieldList.Contains(protoFieldResult.number))
                    {
                        this.PresentFieldList.Add(protoFieldResult.number);
                    }
                }
                return this;
            }

            public ProtoFieldInfo[] CreateHelpers()
            {
                return new ProtoFieldInfo[]
                    {
                        new ProtoFieldInfo(1, ValueTypes.String, LabelKinds.Required, false, "pCountryCode"),
                    };
            }
        }
    }
}
