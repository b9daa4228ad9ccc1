/*
 * Detect module that takes basic environment and settings data. Init and Change carry the same
 * full set of values, while the three narrower methods each report one setting change together
 * with an ICortexEnvironment.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
	interface IBasicDataDetectModule : IDetectModule
	{
		void Init(string cortexVersion, string osName, string osVersion, string macAddress,
			 bool autoStartAtBoot, bool autoMimimumToSystray, SettingsThemes theme, string langauge);
		void Change(string cortexVersion, string osName, string osVersion, string macAddress,
			bool autoStartAtBoot, bool autoMimimumToSystray, SettingsThemes theme, string langauge);
		void ChangeLanguage(ICortexEnvironment env, string language);
		void ChangeStart(ICortexEnvironment env, bool enableAutoStartAtBoot, bool enableAutoMinimumToSystray);
		void ChangeTheme(ICortexEnvironment env, SettingsThemes theme);
	}
}
