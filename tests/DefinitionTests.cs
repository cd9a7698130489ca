using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ZWave.Xml;
using ZWave.Xml.Application;
using ZWave.Xml.FrameHeader;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.Colors;
using Xunit;

namespace Tests
{
    public class DefinitionTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "df" + Guid.NewGuid().ToString("N"));

        public DefinitionTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static ZWaveDefinition LoadCommandClasses()
        {
            DefinitionConverter converter = new DefinitionConverter(StandIn.RepositoryFile("Libraries/ZWaveDll/XmlFiles/ZWave_system_cmd_classes.xml"), null);
            converter.UpgradeConvert(false);
            return converter.ZWaveDefinition;
        }

        List<DataItem> SampleItems()
        {
            return StandIn.Decode(StandIn.MakeCapture(Path.Combine(dir, "sample.zlf"), StandIn.FramesFile));
        }

        [Fact]
        public void DefinitionFilesLoadAndBrokenOnesThrow()
        {
            FrameDefinition frames = StandIn.LoadFrameDefinition();
            Assert.Equal(new byte[] { 0x19, 0x1A, 0x1B }, frames.Header.Where(h => h.IsRouted && h.IsAck).Select(h => h.Key));
            Assert.Equal(new byte[] { 0x1C, 0x1D, 0x1E }, frames.Header.Where(h => h.IsRouted && h.IsError).Select(h => h.Key));
            Assert.DoesNotContain(frames.Header, h => h.Key == HeaderStore.H_CRC_FALSE || h.Key == HeaderStore.H_UNKNOWN);
            Assert.Equal(frames.Header.Count, frames.Header.Select(h => h.Key).Distinct().Count());

            CommandClass basic = LoadCommandClasses().CommandClasses.Single(c => c.Text == "COMMAND_CLASS_BASIC");
            Assert.Equal(0x20, basic.KeyId);
            Assert.Equal("Value", basic.Command.Single(c => c.KeyId == 0x01).Param.Single().Text);

            string broken = Path.Combine(dir, "broken.xml");
            File.WriteAllText(broken, "<FrameDefinition><Header Key=");
            Assert.Throws<InvalidOperationException>(() => new XmlDataManager().LoadFrameDefinition(broken));
            Assert.Throws<InvalidOperationException>(() => new DefinitionConverter(broken, null).UpgradeConvert(false));
            Assert.Throws<FileNotFoundException>(() => new XmlDataManager().LoadFrameDefinition(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void SampleFramesDecodeByKind()
        {
            List<DataItem> items = SampleItems();
            Assert.Equal(19, items.Count);

            DataItem single = items[0];
            Assert.Equal(0x02, single.HeaderType);
            Assert.Equal(new byte[] { 0xE7, 0x4A, 0x12, 0x9C }, single.HomeId);
            Assert.Equal(1, single.Source);
            Assert.Equal(new byte[] { 2 }, single.Destination);
            Assert.Equal(new byte[] { 0x20, 0x01, 0xFF }, single.Payload);
            Assert.True(single.IsCrcOk);
            Assert.Equal(1, single.Speed);

            Assert.Equal(0x08, items[1].HeaderType);
            Assert.Empty(items[1].Payload);
            Assert.Equal(0x01, items[2].HeaderType);
            Assert.Equal(0, items[2].Speed);
            Assert.Equal(0x03, items[3].HeaderType);
            Assert.Equal(new byte[] { 0x20, 0x03, 0x63 }, items[3].Payload);

            Assert.Equal(0x05, items[4].HeaderType);
            Assert.Equal(new byte[] { 2, 3, 5 }, items[4].Destination);
            Assert.Equal(new byte[] { 0x20, 0x01, 0x00 }, items[4].Payload);

            DataItem routed = items[5];
            Assert.Equal(0x0B, routed.HeaderType);
            Assert.Equal(new byte[] { 2, 4 }, routed.Repeaters);
            Assert.Equal(2, routed.RoutesCount);
            Assert.Equal(new byte[] { 5 }, routed.Destination);
            Assert.Equal(new[] { 0, 2 }, new int[] { routed.SrcHop, routed.DestHop });
            Assert.Equal(new byte[] { 0x25, 0x01, 0xFF }, routed.Payload);
            Assert.Equal(new[] { 2, 4 }, new int[] { items[6].SrcHop, items[6].DestHop });

            Assert.Equal(0x1A, items[7].HeaderType);
            Assert.Equal(new[] { 0, 4 }, new int[] { items[7].SrcHop, items[7].DestHop });
            Assert.Equal(0x1D, items[8].HeaderType);
            Assert.Equal(new[] { 4, 2 }, new int[] { items[8].SrcHop, items[8].DestHop });

            Assert.False(items[9].IsCrcOk);
            Assert.Equal(HeaderStore.H_CRC_FALSE, items[9].HeaderType);

            Assert.All(items.Skip(10).Take(3), b => Assert.True(b.IsWakeupBeam));
            Assert.Equal(new[] { 1, 2, 3 }, items.Skip(10).Take(3).Select(b => b.WakeupCounter));
            Assert.Equal(0x0E, items[10].HeaderType);
            Assert.Equal(new byte[] { 5 }, items[10].Destination);
        }

        [Fact]
        public void UnrecognisedAndShortFramesAreUnknown()
        {
            string frames = Path.Combine(dir, "odd.txt");
            File.WriteAllLines(frames, new[]
            {
                "1 0 200 E7 4A 12 9C 01 4E 01 0A 02 9A",
                "1 0 200 E7 4A 12",
                "1 0 200 E7 4A 12 9C 01 41 01 0A 02 95",
            });
            List<DataItem> items = StandIn.Decode(StandIn.MakeCapture(Path.Combine(dir, "odd.zlf"), frames));
            Assert.Equal(HeaderStore.H_UNKNOWN, items[0].HeaderType);
            Assert.True(items[0].IsCrcOk);
            Assert.Equal(HeaderStore.H_UNKNOWN, items[1].HeaderType);
            Assert.Equal(0x02, items[2].HeaderType);
            Assert.Empty(items[2].Payload);
        }

        DataItemsCollection Store()
        {
            DataItemsCollection store = new DataItemsCollection();
            int line = 1;
            foreach (DataItem item in SampleItems())
            {
                DataItem numbered = item;
                numbered.LineNo = line++;
                store.Add(numbered);
            }
            return store;
        }

        static int[] Passing(FilterObject filter, DataItemsCollection store)
        {
            filter.FilteredCount = 0;
            return Enumerable.Range(1, store.Count).Where(line => filter.FilterIt(line)).ToArray();
        }

        [Fact]
        public void FilterCriteriaSelectFramesAndCombine()
        {
            DataItemsCollection store = Store();
            // A frame too short to carry a destination matches no destination criterion.
            DataItem shortFrame = new DataItem(new DataFrame(DataFrame.CreateBuffer(DataFrame.SOF_REPORT, DataFrame.REPORT_FRAME, new byte[] { 1, 0, 200, 0xE7, 0x4A, 0x12 })), DataItem.Empty);
            shortFrame.LineNo = store.Count + 1;
            store.Add(shortFrame);
            FilterObject filter = new FilterObject(store);
            Assert.False(filter.HasFilter);

            filter.FilterSource = new List<string> { "2", "5" };
            Assert.True(filter.HasFilter);
            Assert.Equal(new[] { 2, 8 }, Passing(filter, store));
            Assert.Equal(2, filter.FilteredCount);

            filter.Reset();
            filter.FilterDestination = new List<string> { "3" };
            Assert.Equal(new[] { 3, 5 }, Passing(filter, store));
            filter.FilterSpeed = new byte[] { 1 };
            Assert.Equal(new[] { 5 }, Passing(filter, store));

            filter.Reset();
            Assert.False(filter.HasFilter);
            filter.FilterSourceHop = new List<string> { "2" };
            Assert.Equal(new[] { 7 }, Passing(filter, store));
            filter.Reset();
            filter.FilterDestinationHop = new List<string> { "4" };
            Assert.Equal(new[] { 7, 8 }, Passing(filter, store));

            filter.Reset();
            filter.FilterData = new List<string> { "routed", "crc_error" };
            Assert.Equal(new[] { 6, 7, 8, 9, 10 }, Passing(filter, store));

            filter.Reset();
            filter.FilterPayload = new[] { new DataIndex { IndexInData = 0, MaskInData = 0xFF, OffsetInData = 0x20 }, new DataIndex { IndexInData = 1, MaskInData = 0xFF, OffsetInData = 0x01 } };
            Assert.Equal(new[] { 1, 5, 10 }, Passing(filter, store));

            filter.Reset();
            filter.FilterHomeId = new byte[] { 0xE7, 0x4A, 0x12, 0x9C };
            Assert.Equal(10, Passing(filter, store).Length);

            DateTime third = store.GetItem(3).CreatedAt;
            filter.Reset();
            filter.FilterDate1 = third;
            filter.FilterDate2 = store.GetItem(4).CreatedAt;
            Assert.Equal(new[] { 3, 4 }, Passing(filter, store).Where(l => l <= 4));
            Assert.False(filter.FilterIt(0));
            Assert.False(new FilterObject(null).FilterIt(1));
        }

        [Fact]
        public void FilterCopiesAndSurvivesXmlSerialization()
        {
            FilterObject filter = new FilterObject(null)
            {
                FilterSource = new List<string> { "1" },
                FilterSpeed = new byte[] { 2 },
                FilterHomeId = new byte[] { 1, 2, 3, 4 },
                FilterDate1 = new DateTime(2026, 1, 2),
                FilterPayload = new[] { new DataIndex { IndexInData = 1, MaskInData = 0xF8, OffsetInData = 0xC0 } },
            };
            XmlSerializer serializer = new XmlSerializer(typeof(FilterObject));
            StringWriter text = new StringWriter();
            serializer.Serialize(text, filter);
            FilterObject read = (FilterObject)serializer.Deserialize(new StringReader(text.ToString()));

            DataItemsCollection store = Store();
            FilterObject copy = new FilterObject(store);
            copy.FillFrom(read);
            Assert.Equal(new[] { "1" }, copy.FilterSource);
            Assert.Equal(new byte[] { 2 }, copy.FilterSpeed);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, copy.FilterHomeId);
            Assert.Equal(new DateTime(2026, 1, 2), copy.FilterDate1);
            Assert.Equal(0xC0, copy.FilterPayload.Single().OffsetInData);
            Assert.Empty(Passing(copy, store));
            copy.FillFrom(new FilterObject { FilterData = new List<string>(), FilterHomeId = new byte[0] });
            Assert.False(copy.HasFilter);
        }

        [Fact]
        public void StoreFindsFramesByLineNumber()
        {
            DataItemsCollection store = Store();
            Assert.Equal(19, store.Count);
            Assert.Equal(5, store.GetItem(5).LineNo);
            Assert.True(store.GetItem(0).IsEmpty);
            Assert.True(store.GetItem(20).IsEmpty);
            store.Clear();
            Assert.Equal(0, store.Count);
            Assert.True(store.GetItem(1).IsEmpty);
        }

        [Fact]
        public void ShippedColorSettingsRead()
        {
            ColorSettings colors;
            using (StreamReader reader = new StreamReader(StandIn.RepositoryFile("ZWaveZnifferUI/Xml/ColorSettings.xml")))
                colors = (ColorSettings)new XmlSerializer(typeof(ColorSettings)).Deserialize(reader);
            FrameColor badChecksum = colors.FrameBackColors.First();
            Assert.True(badChecksum.CrcOkSpecified && !badChecksum.CrcOk && !badChecksum.SpeedSpecified);
            Assert.True(colors.FrameBackColors.Single(x => x.Name == "Wake up beam").IsWakeUpBeamSpecified);
            Assert.Equal(new byte[] { 28, 29, 30 }, colors.FrameBackColors.Single(x => x.Name == "Routed error").HeaderCodes);
            Assert.Equal("DarkRed", colors.FrameForeColors.First().Color);
        }
    }
}
