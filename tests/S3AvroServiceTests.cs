using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MelraZo.DataAcquisition.S3Avro.Models;
using Xunit;

namespace MelraZo.DataAcquisition.Tests
{
    public class S3AvroServiceTests
    {
        [Fact]
        public async Task PushDataItems_QueuesOnePackageWithUserVersionFingerprintAndItems()
        {
            using (var h = await Harness.StartAsync())
            {
                await h.Service.PushDataItems(new object[]
                {
                    new Tweaks { ActionType = TweaksActionTypes.Import, Timestamp = "t1" },
                    new Tweaks { ActionType = TweaksActionTypes.Export, Timestamp = "t2" },
                });

                var package = Assert.Single(h.Queued());
                Assert.Equal("user-1", (string)package["UUID"]);
                Assert.Equal("3.2.1", (string)package["CortexVersion"]);
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("AA_12_X")), (string)package["DeviceFingerprint"]);
                Assert.Equal("Tweaks", (string)package["DataItemType"]);
                var items = package["DataItems"].ToArray();
                Assert.Equal(new[] { "Import", "Export" }, items.Select(i => (string)i["ActionTypeString"]));
                Assert.Equal(new[] { "t1", "t2" }, items.Select(i => (string)i["Timestamp"]));
            }
        }

        [Fact]
        public async Task PushDataItems_DropsAnEmptyBatch()
        {
            using (var h = await Harness.StartAsync())
            {
                await h.Service.PushDataItems(new object[0]);
                await h.Service.PushDataItems(null);

                Assert.Empty(h.Queued());
                Assert.Equal(2, h.Logger.Lines.Count(l => l == "WARN dataItems is empty."));
            }
        }
    }
}
