/*
 * Each test starts a harness, takes a detect module from the service, calls it directly and then
 * pushes, reading the fields of the single queued package. Together they pin down how hotkeys are
 * stored, that buffered records survive a failed push or a push that is still awaiting, and that
 * end or stop events without a matching start never become records and are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Modules;
using Xunit;
using static MelraZo.DataAcquisition.Tests.Harness;

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// The rules the modules rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public async Task GetHotkeyString_ReturnsWhatItCannotConvertWithoutSpaces()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IBoostDetectModule>();
                // The init call and the change call each add a record, so every field below is
                // expected to have two values: the initial one first, then the changed one.
                m.InitBoostSetting(new GameBoostSettings { BoostHotkey = "Ctrl + Alt +", RestoreHotkey = "Ctrl + X", ExitGameDesktopHotkey = "Ctrl + 255" });
                m.ChangeBoostSetting(new GameBoostSettings { BoostHotkey = " F 5 ", RestoreHotkey = null, ExitGameDesktopHotkey = "Shift + 112" });

                var p = Assert.Single(await h.PushAsync<IBoostDetectModule>());
                // Spaces are removed but the text is otherwise kept, so " F 5 " becomes "F5" and
                // the incomplete "Ctrl + Alt +" stays as "Ctrl+Alt+".
                Assert.Equal(new[] { "Ctrl+Alt+", "F5" }, Values(p, "BoostHotkey"));
                Assert.Equal(new[] { "Ctrl+X", null }, Values(p, "RestoreHotkey"));
                // The test expects "Ctrl + 255" to keep its number as "Ctrl+255", while "Shift +
                // 112" is expected as "Shift+F1".
                Assert.Equal(new[] { "Ctrl+255", "Shift+F1" }, Values(p, "ExitGameDesktopHotkey"));
            }
        }

        [Fact]
        public async Task TryPushDataItems_KeepsTheBuffersWhenAPushFails()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<ITweaksDetectModule>();
                m.ImportTweaks();
                var version = h.Env.Version;
                // Clearing the version is what makes the push fail here; it is restored below
                // before the second push.
                h.Env.Version = null;

                // A failed push must return false, queue nothing and log the error line.
                Assert.False(await m.TryPushDataItems());
                Assert.Empty(h.Queued());
                Assert.Contains("ERROR TryPushDataItems failed.", h.Logger.Lines);

                h.Env.Version = version;
                m.ExportTweaks();
                var p = Assert.Single(await h.PushAsync<ITweaksDetectModule>());
                // Both actions arrive in one package in call order, showing the import from before
                // the failed push was kept rather than discarded.
                Assert.Equal(new[] { "Import", "Export" }, Values(p, "ActionTypeString"));
            }
        }

        /// <summary>
        /// Hands each batch on to the service, and runs an action once while the first push awaits.
        /// </summary>
        private sealed class SenderThatAddsDuringAPush : IDataSender
        {
            private readonly IDataSender _service;
            private Action _during;
            public SenderThatAddsDuringAPush(IDataSender service, Action during) { _service = service; _during = during; }

            /// <summary>
            /// Task.Yield makes the push actually suspend, so the action runs after the module has
            /// already handed over its batch.
            /// </summary>
            public async Task PushDataItems(IEnumerable<object> dataItems)
            {
                await Task.Yield();
                _during?.Invoke();
                // The action is cleared after its first run, so only the first push adds a record
                // and later pushes pass straight through.
                _during = null;
                await _service.PushDataItems(dataItems);
            }
        }

        [Fact]
        public async Task TryPushDataItems_KeepsRecordsAddedWhileAPushAwaits()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<GameDetectModule>();
                m.AddManually("A");
                // Swapping in the wrapping sender makes every later push from this module go
                // through it before reaching the service.
                m.Initlize(new SenderThatAddsDuringAPush(h.Service, () => m.AddManually("B")));

                Assert.Equal(new[] { "A" }, Values(Assert.Single(await h.PushAsync<IGameDetectModule>()), "GameName"));
                // "B" was added while the first push awaited; it must be absent from that push and
                // present in the next one.
                Assert.Equal(new[] { "B" }, Values(Assert.Single(await h.PushAsync<IGameDetectModule>()), "GameName"));
            }
        }

        [Fact]
        public async Task GameEnd_WithoutAMatchingStart_RecordsNothing()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<IGameDetectModule>();
                Guid a = Guid.NewGuid(), b = Guid.NewGuid();
                // This end comes before any start for this id, so the test expects a warning
                // rather than a record.
                m.GameEnd(a, "A", TimeSpan.Zero);
                m.GameStart(a, "A", GameLibraryLaunchTriggers.Software);
                m.GameEnd(b, "B", TimeSpan.Zero);
                m.GameEnd(a, "A", TimeSpan.Zero);

                // None of the four calls may yield a pushed record; only b is logged as lost, and
                // two "Not get start event data" warnings are expected.
                Assert.Empty(await h.PushAsync<IGameDetectModule>());
                Assert.Contains($"WARN Game record is lost: id={b}, name=B", h.Logger.Lines);
                Assert.Equal(2, h.Logger.Lines.Count(l => l.StartsWith("WARN Not get start event data")));
            }
        }

        [Fact]
        public async Task StopRecordingOrStreaming_WithoutAStart_RecordsNothing()
        {
            using (var h = await StartAsync())
            {
                var m = h.Service.GetDetectModule<GameCasterDetectModule>();
                // This stop comes before any start; it and the later stop of streaming account for
                // the two "lastGuid is null" lines.
                m.StopRecording("G", "id");
                m.StartRecording("G", "id", "cam");
                m.StopStreaming("G", "id");
                m.StopRecording("G", "id");

                var p = Assert.Single(await h.PushAsync<GameCasterDetectModule>());
                // The test expects only the start of recording and the stop of streaming to be
                // recorded, in that order.
                Assert.Equal(new[] { "StartRecording", "StopStreaming" }, Values(p, "ActionTypeString"));
                Assert.Equal(2, h.Logger.Lines.Count(l => l.Contains("lastGuid is null")));
            }
        }
    }
}
