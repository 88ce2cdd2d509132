/*
 * Round-trip tests for the tray protobuf messages. Each test hand-encodes numbered fields with
 * ProtoWriter through Pb, nests the resulting byte arrays as sub-messages, and passes the outer
 * bytes to ReadWriteBack. ReadWriteBack decodes them into the message type and runs the
 * assertions. It then serializes the decoded message, decodes that output and runs the same
 * assertions again. A field that is read but not written back therefore fails only on the second
 * pass.
 */
using System;
using System.IO;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Sims;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class TrayMessagesTests
    {
        /// <summary>
        /// Runs the caller's field writes against a fresh stream and returns the encoded bytes,
        /// ready to be nested as a sub-message or decoded directly.
        /// </summary>
        static byte[] Pb(Action<ProtoWriter> write)
        {
            using (var ms = new MemoryStream())
            {
                // The writer's using block ends before ms.ToArray is taken, so the returned bytes
                // are those present once the writer has been disposed.
                using (var w = new ProtoWriter(ms)) write(w);
                return ms.ToArray();
            }
        }

        // Reads the bytes, checks them, writes the message back and checks the second read too.
        static void ReadWriteBack<T>(byte[] data, Action<T> check) where T : IProtoSupportSerialization
        {
            var msg = ProtoFactory.CreateMessage<T>(data);
            check(msg);
            // The stream from CreateStream is cast to MemoryStream to take its bytes, so the
            // second check runs on the message's own encoding rather than on the hand-built input.
            check(ProtoFactory.CreateMessage<T>(((MemoryStream)ProtoFactory.CreateStream(msg)).ToArray()));
        }

        [Fact]
        public void TrayMetadataOfHouseholdAndLot()
        {
            // Sim entry: fields 3 and 4 carry the first and last name and field 5 the id, as the
            // assertions below read them back.
            var sim = Pb(w => { w.WriteMessage(3, "Ann"); w.WriteMessage(4, "Lee"); w.WriteMessage(5, 77UL); });
            // Household metadata with family size 1 (field 1) and one sim in field 2, which is why
            // SimData holds a single entry.
            var hh = Pb(w => { w.WriteMessage(1, 1u); w.WriteMessage(2, sim); });
            var xti = Pb(w => w.WriteMessage(1, new uint[] { 1, 2 }, false, true));
            var household = Pb(w =>
            {
                w.WriteMessage(1, 0x10UL);
                w.WriteMessage(2, (int)ExchangeItemTypes.Household);
                w.WriteMessage(4, "Home");
                // Field 10 is the nested specific data: household metadata in field 2, thumbnail
                // info in field 6, and the version 2525 in the high field number 1001.
                w.WriteMessage(10, Pb(s => { s.WriteMessage(2, hh); s.WriteMessage(6, xti); s.WriteMessage(1001, 2525u); }));
                w.WriteMessage(11, 63700000000UL);
                w.WriteMessage(12, new ulong[] { 5, 6 }, false, true);
                // A negative verify code checks that signed int fields survive both reads.
                w.WriteMessage(17, -3);
            });
            ReadWriteBack<TrayMetadata>(household, m =>
            {
                Assert.Equal(0x10UL, m.Id);
                Assert.Equal(ExchangeItemTypes.Household, m.Type);
                Assert.Equal("Home", m.Name);
                Assert.Equal(63700000000UL, m.ItemTimestamp);
                Assert.Equal(new ulong[] { 5, 6 }, m.MtxIds);
                Assert.Equal(-3, m.VerifyCode);
                Assert.Equal(2525u, m.Metadata.Version);
                Assert.Equal(new uint[] { 1, 2 }, m.Metadata.Xti.ThumbnailInfo);
                Assert.Equal(1u, m.Metadata.HhMetadata.FamilySize);
                var s = Assert.Single(m.Metadata.HhMetadata.SimData);
                Assert.Equal("Ann", s.FirstName);
                Assert.Equal("Lee", s.LastName);
                Assert.Equal(77UL, s.Id);
            });

            var bp = Pb(w =>
            {
                w.WriteMessage(1, 0xABCUL);
                w.WriteMessage(2, 40u);
                w.WriteMessage(3, 30u);
                w.WriteMessage(13, new uint[] { 300, 4 }, false, true);
                // 1UL << 40 exceeds 32 bits, so this entry checks that lot traits keep their full
                // 64-bit value.
                w.WriteMessage(14, new ulong[] { 9, 1UL << 40 }, true, true);
            });
            var lot = Pb(w =>
            {
                w.WriteMessage(1, 0x20UL);
                w.WriteMessage(2, (int)ExchangeItemTypes.Blueprint);
                // Specific data for a lot: blueprint metadata in field 1 and the hidden flag in
                // field 3.
                w.WriteMessage(10, Pb(s => { s.WriteMessage(1, bp); s.WriteMessage(3, true); }));
                w.WriteMessage(21, 2u);
            });
            ReadWriteBack<TrayMetadata>(lot, m =>
            {
                Assert.Equal(ExchangeItemTypes.Blueprint, m.Type);
                Assert.Equal(2u, m.MannequinCount);
                // Field 12 is never written for the lot, and an absent repeated field reads back
                // as null rather than as an empty array.
                Assert.Null(m.MtxIds);
                Assert.True(m.Metadata.IsHidden);
                var b = m.Metadata.BpMetadata;
                Assert.Equal(0xABCUL, b.VenueType);
                Assert.Equal(40u, b.SizeX);
                Assert.Equal(30u, b.SizeZ);
                Assert.Equal(new uint[] { 300, 4 }, b.OptionalRuleSatisfiedStringkeys);
                Assert.Equal(new ulong[] { 9, 1UL << 40 }, b.LotTraits);
                // No ground floor index is written into bp, so 2 is the value the message reports
                // when that field is absent.
                Assert.Equal(2u, b.GroundFloorIndex);
            });
        }

        [Fact]
        public void FamilyDataOfHousehold()
        {
            // The sim's id is written with an extra true argument and read back as SimId 0x1234,
            // the same value the family's last-played sim id uses below.
            var sim = Pb(w => { w.WriteMessage(1, 0x1234UL, true); w.WriteMessage(5, "Ann"); });
            var account = Pb(w => { w.WriteMessage(1, 1UL); w.WriteMessage(2, 55UL); w.WriteMessage(3, "Lee"); w.WriteMessage(4, 20000UL); w.WriteMessage(6, sim); });
            // Field 3 is the last-played sim id and field 4 a float sim time; 1.5f is exactly
            // representable, so it compares equal after both reads.
            var data = Pb(w => { w.WriteMessage(1, account); w.WriteMessage(3, 0x1234UL); w.WriteMessage(4, 1.5f); });
            ReadWriteBack<FamilyData>(data, f =>
            {
                Assert.Equal(0x1234UL, f.LastplayedSimid);
                Assert.Equal(1.5f, f.LastplayedSimtime);
                Assert.Equal(55UL, f.FamilyAccount.Familyid);
                Assert.Equal("Lee", f.FamilyAccount.Familyname);
                Assert.Equal(20000UL, f.FamilyAccount.Money);
                var s = Assert.Single(f.FamilyAccount.Sim);
                Assert.Equal(0x1234UL, s.SimId);
                Assert.Equal("Ann", s.FirstName);
            });
        }

        [Fact]
        public void LotObjectsResourceKeysAndMannequinOutfit()
        {
            var outfit = Pb(w =>
            {
                w.WriteMessage(1, 3UL);
                w.WriteMessage(2, 1u);
                w.WriteMessage(5, Pb(p => p.WriteMessage(1, new ulong[] { 0x100, 0x200 }, true, true)));
                w.WriteMessage(7, Pb(p => p.WriteMessage(1, new uint[] { 5, 6 }, false, true)));
            });
            var simInfo = Pb(w => { w.WriteMessage(1, 0x99UL, true); w.WriteMessage(13, 0x300UL); w.WriteMessage(21, Pb(o => o.WriteMessage(1, outfit))); });
            // A persistable record names its type in field 1 and carries the matching payload in
            // field 21034, here a mannequin component wrapping the sim info.
            var data = Pb(w => { w.WriteMessage(1, (int)PersistenceMaster.PersistableData.DATA_TYPE.MannequinComponent); w.WriteMessage(21034, Pb(c => c.WriteMessage(1, simInfo))); });
            var attributes = Pb(w => w.WriteMessage(1, data));
            // Object with id 7, level -1, definition guid 71052 and the attribute bytes in field
            // 21.
            var obj = Pb(w => { w.WriteMessage(1, 7UL); w.WriteMessage(5, -1); w.WriteMessage(15, 71052UL); w.WriteMessage(21, attributes); });
            ReadWriteBack<LotObjectList>(Pb(w => { w.WriteMessage(1, 4u); w.WriteMessage(2, obj); }), l =>
            {
                Assert.Equal(4u, l.LotId);
                var o = Assert.Single(l.LotObjects);
                Assert.Equal(7UL, o.Id);
                Assert.Equal(-1, o.Level);
                Assert.Equal(71052UL, o.ObjectDefGuid64);
                // The lot object keeps its attributes as raw bytes equal to what was written; they
                // are decoded separately as a PersistenceMaster below.
                Assert.Equal(attributes, o.Attributes);
            });

            // A record holds only the payload its type selects.
            ReadWriteBack<PersistenceMaster>(attributes, m =>
            {
                var d = Assert.Single(m.Data);
                Assert.Equal(PersistenceMaster.PersistableData.DATA_TYPE.MannequinComponent, d.Type);
                var s = d.PersistableData_PersistableMannequinComponent.SimInfoData;
                Assert.Equal(0x99UL, s.MannequinId);
                Assert.Equal(0x300UL, s.SkinTone);
                // The single outfit sits three levels down: sim info, then field 21 (the outfit
                // list), then that list's field 1.
                var o = Assert.Single(s.Outfits.Outfits);
                Assert.Equal(3UL, o.OutfitId);
                Assert.Equal(1u, o.Category);
                Assert.Equal(new ulong[] { 0x100, 0x200 }, o.Parts.Ids);
                Assert.Equal(new uint[] { 5, 6 }, o.BodyTypesList.BodyTypes);
            });

            var key = Pb(w => { w.WriteMessage(1, 0x319E4F1Du); w.WriteMessage(2, 0u); w.WriteMessage(3, 0x1234UL); });
            // The same key is written twice under field 1; both copies are kept, in order, so
            // duplicates are not merged.
            ReadWriteBack<ResourceKeyList>(Pb(w => { w.WriteMessage(1, key); w.WriteMessage(1, key); }), l =>
                Assert.Equal(new[] { new ResourceKey(0x319E4F1D, 0, 0x1234), new ResourceKey(0x319E4F1D, 0, 0x1234) }, l.ResourceKeys));
        }
    }
}
