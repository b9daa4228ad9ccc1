using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace MelraZo.DataAcquisition.GameCollection
{
	/// <summary>
	/// 计算配置文件路径并且获取最近修改时间
	/// </summary>
	public static class GameCollectionPathHelper
	{
		/// <summary>
		/// Placeholders in a path pattern. Patterns are lower-cased first, so only the lower-case
		/// form matches.
		/// </summary>
		public const string SteamUserReplacer = "%steamuser%";
		public const string SteamAppsReplacer = "%steamapps%";

		/// <summary>
		/// ExpandPath
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static List<string> ExpandPath(string path)
		{
			// Lower-cases the whole path, including the part kept in the result; Windows file
			// paths ignore case, so the result still resolves.
			path = path.ToLowerInvariant();

			// Registry
			if (IsRegistryPath(path))
			{
				return ExpandRegistryPath(path);
			}

			// steamuser
			if (path.Contains(SteamUserReplacer))
			{
				return ExpandSteamUserPath(path);
			}

			// steamapps
			if (path.Contains(SteamAppsReplacer))
			{
				return ExpandSteamAppsPath(path);
			}

			// Normal path
			var ret = new List<string>();
			// A plain path is returned as given and expanded without checking that it exists; the
			// other forms return only files that exist.
			ret.Add(Environment.ExpandEnvironmentVariables(path));
			return ret;
		}

		/// <summary>
		/// GetFiles
		/// Also get the file's latest access time.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="lastAccessTime">
		///	如果路径是 Directory，返回子文件的最大的修改日期
		///	如果是 file，返回文件的修改日期
		/// </param>
		/// <returns></returns>
		private static List<string> GetFiles(string path, out DateTime lastAccessTime)
		{
			lastAccessTime = DateTime.MinValue;
			List<string> ret = new List<string>();

			// 文件夹路径
			if (Directory.Exists(path))
			{
				var dInfo = new DirectoryInfo(path);
				foreach (var fInfo in dInfo.GetFiles())
				{
					ret.Add(fInfo.FullName);

					// Keeps the newest LastAccessTime among the files, not the modification time
					// the parameter text describes.
					if (lastAccessTime < fInfo.LastAccessTime)
					{
						lastAccessTime = fInfo.LastAccessTime;
					}
				}
			}
			// 文件路径
			else if (File.Exists(path))
			{
				ret.Add(path);
				lastAccessTime = File.GetLastAccessTime(path);
			}

			return ret;
		}

		/// <summary>
		/// 判断是否是注册表路径
		/// example: "%HKEY_CURRENT_USER\Software\Valve\Steam:SteamPath%\steamapps\common\BloodstainedRitualofthe Night\Game\Binaries\Win32\bloodstained\Config\Windows\GameUserSettings.ini",
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static bool IsRegistryPath(string path)
		{
			// Matches a leading %hive\subkey:valueName%. The subkey may not contain ':' and the
			// value name may not contain '%'.
			var top = @"^%(?<top>[^\\]+)\\(?<sub>[^:]+):(?<valueName>[^%]+)%";
			var match = Regex.Match(path, top, RegexOptions.IgnoreCase);
			return match.Success;
		}

		/// <summary>
		/// ExpandRegistryPath
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static List<string> ExpandRegistryPath(string path)
		{
			var ret = new List<string>();

			// Is matched?
			var top = @"^%(?<top>[^\\]+)\\(?<sub>[^:]+):(?<valueName>[^%]+)%";
			var match = Regex.Match(path, top, RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return ret;
			}

			// The hive token is upper-cased, so both the short form "hkcu" and the long form
			// "hkey_current_user" from the lower-cased path are accepted.
			var token = match.Groups["top"].Value.ToUpperInvariant();
			var subKey = match.Groups["sub"].Value;
			var valueName = match.Groups["valueName"].Value;

			// Parse Token
			RegistryHive hive;
			if (token == "HKCU" || token == "HKEY_CURRENT_USER")
			{
				hive = RegistryHive.CurrentUser;
			}
			else if (token == "HKLM" || token == "HKEY_LOCAL_MACHINE")
			{
				hive = RegistryHive.LocalMachine;
			}
			else if (token == "HKCR" || token == "HKEY_CLASSES_ROOT")
			{
				hive = RegistryHive.ClassesRoot;
			}
			else if (token == "HKU" || token == "HKEY_USERS")
			{
				hive = RegistryHive.Users;
			}
			else if (token == "HKCC" || token == "HKEY_CURRENT_CONFIG")
			{
				hive = RegistryHive.CurrentConfig;
			}
			else
			{
				// Unsupported token
				return ret;
			}

			// Check every registry view
			RegistryView[] views = new RegistryView[] { RegistryView.Registry32, RegistryView.Registry64 };
			// The 64-bit view is checked after the 32-bit view, so when both hold the value the
			// 64-bit result replaces the 32-bit one, unless it finds no files.
			foreach (var view in views)
			{
				using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
				{
					using (var key = baseKey.OpenSubKey(subKey, false))
					{
						if (key == null)
						{
							// Subkey not exists, continue to check other registry view
							continue;
						}

						var valueData = key.GetValue(valueName) as string;
						if (string.IsNullOrWhiteSpace(valueData))
						{
							// Invalid value, continue to check other registry view
							continue;
						}
						else
						{
							// Slashes are trimmed so the remainder, which starts with '\', joins
							// without doubling. Example: "C:\Steam\" with "\steamapps\x.ini" gives
							// "C:\Steam\steamapps\x.ini".
							var fullPath = valueData.TrimEnd('\\', '/') + path.Substring(match.Length);
							var lists = GetFiles(fullPath, out _);
							if (lists.Count > 0)
								ret = lists;
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// ExpandSteamUserPath
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static List<string> ExpandSteamUserPath(string path)
		{
			var ret = new List<string>();

			// Get all the folders
			var userDataFolders = GetSteamUserDataFolders();
			var latestAccessTime = DateTime.MinValue;

			foreach (var userDataFolder in userDataFolders)
			{
				// Get path
				var fullPath = path.Replace(SteamUserReplacer, userDataFolder.TrimEnd('\\'));
				var lists = GetFiles(fullPath, out var lastAccessTimeTemp);
				// Strict less-than: on equal access times the earlier folder wins, and folders
				// with no files are skipped.
				if (lists.Count > 0 && latestAccessTime < lastAccessTimeTemp)
				{
					ret.Clear();
					ret.AddRange(lists);
					latestAccessTime = lastAccessTimeTemp;
				}
			}

			return ret;
		}

		/// <summary>
		/// ExpandSteamAppsPath
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static List<string> ExpandSteamAppsPath(string path)
		{
			var ret = new List<string>();

			// Get all the folders
			var steamAppsFolders = GetSteamAppsFolders();
			var latestAccessTime = DateTime.MinValue;

			foreach (var steamAppsFolder in steamAppsFolders)
			{
				// Get path
				var fullPath = path.Replace(SteamAppsReplacer, steamAppsFolder.TrimEnd('\\'));
				var lists = GetFiles(fullPath, out var lastAccessTimeTemp);
				if (lists.Count > 0 && latestAccessTime < lastAccessTimeTemp)
				{
					ret.Clear();
					ret.AddRange(lists);
					latestAccessTime = lastAccessTimeTemp;
				}
			}

			return ret;
		}

		/// <summary>
		/// GetSteamUserDataFolder
		/// </summary>
		/// <returns></returns>
		private static List<string> GetSteamUserDataFolders()
		{
			var ret = new List<string>();

			// Get steam location
			var steamPath = GetSteamPath();
			if (string.IsNullOrEmpty(steamPath))
			{
				return ret;
			}

			// Enum top level folder in %SteamPath%/userdata/
			var userdataPath = Path.Combine(steamPath, "userdata");
			if (!Directory.Exists(userdataPath))
			{
				return ret;
			}
			var steamUserFolders = Directory.GetDirectories(userdataPath, "*", SearchOption.TopDirectoryOnly);
			foreach (var steamUserFolder in steamUserFolders)
			{
				ret.Add(steamUserFolder);
			}

			// Done
			return ret;
		}

		/// <summary>
		/// 获取 %SteamPath%\steamapps 文件夹位置
		/// 由于 steam 支持分盘安装功能，于是需要到：
		/// %SteamPath%\steamapps\libraryfolders.vdf
		/// 去读取各个盘符下的配置文件
		/// </summary>
		/// <returns></returns>
		private static List<string> GetSteamAppsFolders()
		{
			var ret = new List<string>();

			// Get steam location
			var steamPath = GetSteamPath();
			if (string.IsNullOrEmpty(steamPath))
			{
				return ret;
			}

			// 默认文件夹
			ret.Add(Path.Combine(steamPath, "steamapps"));

			// 其他文件夹
			var libraryPath = Path.Combine(steamPath, @"steamapps\libraryfolders.vdf");
			if (File.Exists(libraryPath))
			{
				var arr = ParseSteamLibrdaryFolders(libraryPath);
				foreach (var item in arr)
				{
					ret.Add(Path.Combine(item, "steamapps"));
				}
			}

			// Done
			return ret;
		}

		/// <summary>
		/// ParseSteamLibrdaryFolders
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		private static List<string> ParseSteamLibrdaryFolders(string file)
		{
			var ret = new List<string>();

			/*
			Data exmaple:
				"LibraryFolders"
				{
					"1"     "E:\\Game\\Steam"
					"2"     "E:\\Game\\SteamLibrary"
					"BaseInstallFolder_1"   "F:\\steam"
				}
			 */
			var rdx = new Regex(@"""(?<key>.+)""\s+""(?<value>.+)""");
			using (var reader = new StreamReader(file))
			{
				while (!reader.EndOfStream)
				{
					var lineStr = reader.ReadLine();
					if (string.IsNullOrWhiteSpace(lineStr))
					{
						continue;
					}

					var rdxMatch = rdx.Match(lineStr.Trim());
					if (!rdxMatch.Success)
					{
						continue;
					}

					var keyStr = rdxMatch.Groups["key"].Value;

					// 仅关注 key 是数字的记录
					if (!int.TryParse(keyStr, out _))
					{
						continue;
					}

					// Parse value
					var path = rdxMatch.Groups["value"].Value.Replace(@"\\", @"\");
					if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
					{
						ret.Add(path);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 从注册表里读取 Steam 的安装目录
		/// </summary>
		/// <returns></returns>
		private static string GetSteamPath()
		{
			string ret = null;

			// try read the value in current user registry
			using (RegistryKey currentUser = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default))
			{
				using (RegistryKey steam = currentUser.OpenSubKey(@"Software\Valve\Steam", false))
				{
					if (steam != null)
					{
						ret = steam.GetValue("SteamPath", null) as string;
					}
				}
			}

			// try read the value in registry 32 bit view
			if (string.IsNullOrEmpty(ret))
			{
				using (RegistryKey localMachine32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
				{
					using (RegistryKey steam = localMachine32.OpenSubKey(@"SOFTWARE\Valve\Steam", false))
					{
						if (steam != null)
						{
							ret = steam.GetValue("InstallPath", null) as string;
						}
					}
				}
			}

			return ret;
		}
	}
}
