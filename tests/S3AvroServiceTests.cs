/*
 * Tests the service through the harness: a pushed batch becomes one queued package carrying user,
 * version, device fingerprint, type name and items, empty or null batches are dropped with a
 * warning, Initialize applies its upload settings and builds the modules, and Release makes later
 * queuing fail with a logged warning.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Ixtelin.BigDataSdk;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using MelraZo.DataAcquisition.S3Avro.Modules;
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
                // Two items of the same type go into a single package rather than one package per
                // item.
                await h.Service.PushDataItems(new object[]
                {
                    new Tweaks { ActionType = TweaksActionTypes.Import, Timestamp = "t1" },
                    new Tweaks { ActionType = TweaksActionTypes.Export, Timestamp = "t2" },
                });

                var package = Assert.Single(h.Queued());
                Assert.Equal("user-1", (string)package["UUID"]);
                Assert.Equal("3.2.1", (string)package["CortexVersion"]);
                // The fingerprint is expected as Base64 of the UTF-8 bytes of "AA_12_X", not as
                // the raw text.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("AA_12_X")), (string)package["DeviceFingerprint"]);
                Assert.Equal("Tweaks", (string)package["DataItemType"]);
                var items = package["DataItems"].ToArray();
                // The enum value is written by name under ActionTypeString, and the item order of
                // the batch is kept.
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
                // An empty array and null are treated alike: neither queues a package, and each
                // logs the same warning, hence the count of two.
                await h.Service.PushDataItems(null);

                Assert.Empty(h.Queued());
                Assert.Equal(2, h.Logger.Lines.Count(l => l == "WARN dataItems is empty."));
            }
        }

        [Fact]
        public async Task Initialize_SetsTheIntervalPushesAtStartAndBuildsEveryModule()
        {
            // An interval of 0 is not used as given; the log line below expects 1800 in its place.
            using (var h = new Harness(new DataAcquisitionConfig { BigDataUploadInterval = 0, BigDataEnableSendAtStart = true }))
            {
                // A file placed in the queue folder before Initialize checks that sending at start
                // moves it to the uploaded folder and logs the result.
                var queued = Path.Combine(h.Folder, BigDataManager.QueueFolderName, "old.json");
                Directory.CreateDirectory(Path.GetDirectoryName(queued));
                File.WriteAllText(queued, "{}");

                await h.Service.Initialize();

                Assert.Contains("INFO Set BigData send interval: 1800", h.Logger.Lines);
                Assert.True(File.Exists(Path.Combine(h.Folder, BigDataManager.UploadedFolderName, "old.json")));
                Assert.Contains(h.Logger.Lines, l => l.StartsWith("INFO BigData upload result: REQ_SERVER_DONE: path="));
                Assert.NotNull(h.Service.GetDetectModule<IBasicDataDetectModule>());
                Assert.NotNull(h.Service.GetDetectModule<IGenericDetectModule>());
                Assert.NotNull(h.Service.GetDetectModule<GameCasterDetectModule>());
                Assert.NotNull(h.Service.GetDetectModule<IWindowDetectModule>());
            }

            // A nonzero interval of 60 is kept as is, and with sending at start turned off a later
            // push still queues normally.
            using (var h = new Harness(new DataAcquisitionConfig { BigDataUploadInterval = 60, BigDataEnableSendAtStart = false }))
            {
                await h.Service.Initialize();
                await h.Service.PushDataItems(new object[] { new Tweaks() });

                Assert.Contains("INFO Set BigData send interval: 60", h.Logger.Lines);
                Assert.Single(h.Queued());
            }
        }

        [Fact]
        public async Task Release_StopsTheManager_AndARefusedQueueIsLogged()
        {
            using (var h = await Harness.StartAsync())
            {
                h.Service.Release();
                // A second Release is expected to complete without throwing.
                h.Service.Release();

                // After Release the push still returns, but nothing is queued; the refused item is
                // logged with its type name instead.
                await h.Service.PushDataItems(new object[] { new Tweaks() });

                Assert.Empty(h.Queued());
                Assert.Contains("WARN Queue dataItem to BigDataManager failed: dataType=Tweaks", h.Logger.Lines);
            }
        }
    }
}
