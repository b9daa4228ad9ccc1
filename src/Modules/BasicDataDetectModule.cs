/*
 * Collects app-level telemetry records (version, OS, MAC address, launch options, theme, language)
 * in one buffer and hands them to the base class for sending. Init and Change record a full
 * snapshot from values passed in. ChangeLanguage, ChangeStart and ChangeTheme instead build on
 * CreateBasicData, which reads the environment, and fill only the fields their own action
 * concerns. Every public method only appends a record; records leave the buffer when the base push
 * succeeds and Clear removes what was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
	internal class BasicDataDetectModule : BaseDetectModule, IBasicDataDetectModule
	{
		/// <summary>
		/// Holds records in call order; one push sends the records present when it starts as a
		/// single batch.
		/// </summary>
		private readonly IList<BasicData> _basicDatas = new List<BasicData>();

		public BasicDataDetectModule(ICortexLogger logger)
			: base(logger)
		{
		}

		public void ChangeLanguage(ICortexEnvironment env, string language)
		{
			var basicData = CreateBasicData(env);
			basicData.ActionType = BasicDataActionTypes.ChangeLanguage;
			basicData.Language = language;
			_basicDatas.Add(basicData);
		}

		public void ChangeStart(ICortexEnvironment env, bool enableAutoStartAtBoot, bool enableAutoMinimumToSystray)
		{
			var basicData = CreateBasicData(env);
			basicData.ActionType = BasicDataActionTypes.ChangeLaunch;
			basicData.StartWithWindows = enableAutoStartAtBoot;
			basicData.MinmumToSystemTrayWhenStartWithWindows = enableAutoMinimumToSystray;
			_basicDatas.Add(basicData);
		}

		public void ChangeTheme(ICortexEnvironment env, SettingsThemes theme)
		{
			var basicData = CreateBasicData(env);
			basicData.ActionType = BasicDataActionTypes.ChangeTheme;
			// Any theme other than Light is recorded as Dark, unlike Init and Change, which fall
			// back to Light.
			basicData.Theme = theme == SettingsThemes.Light
				? BasicDataThemes.Light
				: BasicDataThemes.Dark;
			_basicDatas.Add(basicData);
		}

		public void Init(string cortexVersion,string osName, string osVersion, string macAddress, bool autoStartAtBoot, bool autoMimimumToSystray, SettingsThemes theme, string langauge)
		{
			// Maps by member name: a SettingsThemes value whose name also exists in
			// BasicDataThemes keeps that name, and any other falls back to Light.
			if (!Enum.TryParse<BasicDataThemes>(theme.ToString(), out var basicTheme))
				basicTheme = BasicDataThemes.Light;
			var model = new BasicData
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				CortexVersion = cortexVersion ?? string.Empty,
				OperationSystemName = osName ?? string.Empty,
				OperationSystemVersion = osVersion ?? string.Empty,
				MacAddress = macAddress ?? string.Empty,
				StartWithWindows = autoStartAtBoot,
				MinmumToSystemTrayWhenStartWithWindows = autoMimimumToSystray,
				EnableSound = false, // We don't have sound yet. 
				Theme = basicTheme,
				Language = langauge,
				ActionType = BasicDataActionTypes.Init,
			};
			_basicDatas.Add(model);
		}

		public void Change(string cortexVersion, string osName, string osVersion, string macAddress, bool autoStartAtBoot, bool autoMimimumToSystray, SettingsThemes theme, string langauge)
		{
			if (!Enum.TryParse<BasicDataThemes>(theme.ToString(), out var basicTheme))
				basicTheme = BasicDataThemes.Light;
			var model = new BasicData
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				CortexVersion = cortexVersion ?? string.Empty,
				OperationSystemName = osName ?? string.Empty,
				OperationSystemVersion = osVersion ?? string.Empty,
				MacAddress = macAddress ?? string.Empty,
				StartWithWindows = autoStartAtBoot,
				MinmumToSystemTrayWhenStartWithWindows = autoMimimumToSystray,
				EnableSound = false, // We don't have sound yet. 
				Theme = basicTheme,
				Language = langauge,
				ActionType = BasicDataActionTypes.Changed,
			};
			_basicDatas.Add(model);
		}

		/// <summary>
		/// Fills the fields shared by the single-setting change methods from the environment;
		/// unlike Init and Change, these strings are not replaced by empty when null. Launch
		/// options, theme, language and action type stay at their defaults for the caller to set.
		/// </summary>
		private static BasicData CreateBasicData(ICortexEnvironment env)
		{
			var basicData = new BasicData
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				CortexVersion = env.Version.ToString(),
				OperationSystemName = env.Software.OSName,
				OperationSystemVersion = env.Software.OSVersionString,
				MacAddress = env.Hardware.MAC,
				EnableSound = false, // We don't have sound yet. 
			};
			return basicData;
		}

		protected override IEnumerable<IEnumerable<object>> IterateDataItems()
		{
			var dataItems = new List<IEnumerable<object>>();
			if (_basicDatas.Count > 0)
			{
				// ToArray copies the list, so the batch stays fixed while the sender awaits even
				// if new records are appended meanwhile.
				dataItems.Add(_basicDatas.ToArray());
			}
			return dataItems;
		}

		protected override void Clear()
		{
			RemovePushed(this._basicDatas);
		}
	}
}
