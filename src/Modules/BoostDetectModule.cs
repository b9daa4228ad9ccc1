/*
 * Buffers game-boost telemetry in three lists (boosts, restores and boost settings) and sends each
 * non-empty list as its own batch through the base push. RecordBoost and BeginBoost must run in
 * that order for process and memory figures to reach a record. RecordBoost parks the figures in a
 * pending field, and the next BeginBoost takes that object, fills in game and trigger, and appends
 * it. Settings records pass their hotkeys through GetHotkeyString, so a trailing virtual-key
 * number is stored as a key name.
 */
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
	internal class BoostDetectModule : BaseDetectModule, IBoostDetectModule
	{
		/// <summary>
		/// Pending figures from RecordBoost, used once by the next BeginBoost; null when none are
		/// waiting.
		/// </summary>
		private Boost _boost;
		private IList<Boost> _boosts = new List<Boost>();
		private IList<Restore> _restores = new List<Restore>();
		private IList<BoostSetting> _boostSettings = new List<BoostSetting>();

		public BoostDetectModule(ICortexLogger logger)
			: base(logger)
		{
		}

		public void BeginBoost(string gameName, string gameEntryID, GameBoostBoostTriggers type)
		{
			// Unlisted trigger values are recorded as a manual boost from the main UI.
			var actionType = type switch
			{
				GameBoostBoostTriggers.AutomaticFlyOut => BoostTypes.AutoViaMainUI,
				GameBoostBoostTriggers.AutomaticExternal => BoostTypes.AutoViaExternally,
				GameBoostBoostTriggers.ManualMainUI => BoostTypes.ManuallyViaMainUI,
				GameBoostBoostTriggers.ManualSysTray => BoostTypes.ManuallyViaSystray,
				GameBoostBoostTriggers.ManualHotkey => BoostTypes.ManuallyViaKeyboardShortcut,
				_ => BoostTypes.ManuallyViaMainUI,
			};

			// Without a prior RecordBoost the record has no figures set; clearing the field keeps
			// one set of figures from attaching to two boosts.
			var boost = _boost ?? new Boost();
			_boost = null;
			boost.ActionType = actionType;
			boost.GameName = gameName ?? string.Empty;
			boost.GameEntryID = gameEntryID ?? string.Empty;
			boost.Timestamp = S3AvroFormater.GetUtcNow();
			_boosts.Add(boost);
		}

		public void RecordBoost(int suspendedProcessCount, long freedRAM)
		{
			// A second call before BeginBoost replaces the earlier figures instead of adding to
			// them.
			_boost = new Boost
			{
				SuspendedProcessCount = suspendedProcessCount,
				FreedRAM = freedRAM,
			};
		}

		public void Restore(string gameName, string gameEntryID, GameBoostRestoreTriggers type)
		{
			// Unlisted triggers fall back to a manual restore from the main UI.
			var actionType = type switch
			{
				GameBoostRestoreTriggers.Automatically => RestoreTypes.Auto,
				GameBoostRestoreTriggers.ManualMainUI => RestoreTypes.ManuallyViaMainUI,
				GameBoostRestoreTriggers.ManualSysTray => RestoreTypes.ManuallyViaSystray,
				GameBoostRestoreTriggers.ManualHotkey => RestoreTypes.ManuallyViaKeyboardShortcut,
				_ => RestoreTypes.ManuallyViaMainUI
			};

			var restore = new Restore
			{
				GameName = gameName ?? string.Empty,
				GameEntryID = gameEntryID ?? string.Empty,
				ActionType = actionType,
				Timestamp = S3AvroFormater.GetUtcNow(),
			};

			_restores.Add(restore);
		}

		/// <summary>
		/// Records the starting setting, tagged Init; ChangeBoostSetting builds the same record
		/// tagged Changed.
		/// </summary>
		public void InitBoostSetting(GameBoostSettings settings)
		{
			// Hotkeys are normalised: for example "Ctrl + Shift + 65" loses its spaces and, if
			// HotkeyConverter knows code 65, ends with that key name. Any mode other than Advanced
			// is stored as Recommend.
			var boostSetting = new BoostSetting
			{
				ActionType = BoostSettingActionTypes.Init,
				AutomaticBoost = settings.EnableAutoBoost,
				BoostHotkey = GetHotkeyString(settings.BoostHotkey),
				BoostMode = settings.Mode == GameBoostModes.Advanced ? BoostModes.Custom : BoostModes.Recommend,
				BoostProcesses = settings.SelectedProcesses,
				BoostServices = settings.SelectedServices,
				ExitGameDesktopHotkey = GetHotkeyString(settings.ExitGameDesktopHotkey),
				OtherSettings = settings.SelectedOthers,
				RestoreHotkey = GetHotkeyString(settings.RestoreHotkey),
				Timestamp = S3AvroFormater.GetUtcNow(),
			};
			_boostSettings.Add(boostSetting);
		}

		public void ChangeBoostSetting(GameBoostSettings settings)
		{
			var boostSetting = new BoostSetting
			{
				ActionType = BoostSettingActionTypes.Changed,
				AutomaticBoost = settings.EnableAutoBoost,
				BoostHotkey = GetHotkeyString(settings.BoostHotkey),
				BoostMode = settings.Mode == GameBoostModes.Advanced ? BoostModes.Custom : BoostModes.Recommend,
				BoostProcesses = settings.SelectedProcesses,
				BoostServices = settings.SelectedServices,
				ExitGameDesktopHotkey = GetHotkeyString(settings.ExitGameDesktopHotkey),
				OtherSettings = settings.SelectedOthers,
				RestoreHotkey = GetHotkeyString(settings.RestoreHotkey),
				Timestamp = S3AvroFormater.GetUtcNow(),
			};
			_boostSettings.Add(boostSetting);
		}

		protected override IEnumerable<IEnumerable<object>> IterateDataItems()
		{
			var dataItems = new List<IEnumerable<object>>();
			// Batches go out in the order boosts, restores, settings, and an empty list adds no
			// batch.
			if (_boosts.Count > 0)
			{
				dataItems.Add(_boosts.ToArray());
			}

			if (_restores.Count > 0)
			{
				dataItems.Add(_restores.ToArray());
			}

			if (_boostSettings.Count > 0)
			{
				dataItems.Add(_boostSettings.ToArray());
			}

			return dataItems;
		}

		protected override void Clear()
		{
			RemovePushed(this._boosts);
			RemovePushed(this._restores);
			RemovePushed(this._boostSettings);
		}
	}
}
