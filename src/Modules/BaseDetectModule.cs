using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using Ixtelin.Hotkey;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
	/// <summary>
	/// Base for per-feature event buffers: subclasses collect records in memory and expose them as
	/// batches, and this class pushes them and empties the buffers.
	/// </summary>
	internal abstract class BaseDetectModule : IDetectModule
	{
		private IDataSender _dataSender;
		private readonly List<object> _pushedItems = new List<object>();

		public BaseDetectModule(ICortexLogger logger)
		{
			Logger = logger;
		}

		protected ICortexLogger Logger { get; private set; }
		protected IDataSender DataSender
		{
			get => _dataSender;
			private set => _dataSender = value;
		}

		/// <summary>
		/// Must be called before TryPushDataItems; until then DataSender is null and every push
		/// fails inside the catch and returns false.
		/// </summary>
		public void Initlize(IDataSender dataSender)
			=> this.DataSender = dataSender;

		/// <summary>
		/// Pushes every batch in order and clears the pushed records only after all succeed. If
		/// any push throws, nothing is cleared, so batches already sent are sent again on the next
		/// call. Records added while a push awaits the sender stay for the next call.
		/// </summary>
		public async Task<bool> TryPushDataItems()
		{
			try
			{
				_pushedItems.Clear();
				foreach (var dataItems in this.IterateDataItems())
				{
					await DataSender.PushDataItems(dataItems);
					_pushedItems.AddRange(dataItems);
				}

				// Clearing after the loop rather than per batch keeps the buffers intact whenever
				// a push fails.
				this.Clear();

				return true;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, $"{nameof(TryPushDataItems)} failed.");
				return false;
			}
		}

		protected abstract IEnumerable<IEnumerable<object>> IterateDataItems();

		protected abstract void Clear();

		/// <summary>
		/// Used by Clear: removes from the buffer the records that the current push has sent.
		/// </summary>
		protected void RemovePushed<T>(IList<T> items)
		{
			foreach (var item in _pushedItems.OfType<T>())
				items.Remove(item);
		}

		/// <summary>
		/// Turns a trailing virtual-key number into a key name, e.g. "Ctrl + Alt + 66" becomes
		/// "Ctrl+Alt+" plus the converter's name for 66. Any input it cannot convert comes back
		/// with spaces removed, or unchanged if null or whitespace.
		/// </summary>
		protected string GetHotkeyString(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
				return key;

			// Removing spaces first lets int.TryParse read the last segment; the trimmed form is
			// also what failures return.
			key = key.Replace(" ", string.Empty).Trim();
			if (!key.Contains('+'))
				return key;

			var keys = key.Split('+');
			var lastKey = keys[keys.Length - 1];
			// A trailing '+' leaves an empty last segment, so the input is returned as is.
			if (string.IsNullOrEmpty(lastKey))
				return key;

			if (!int.TryParse(lastKey, out var vkValue))
				return key;

			if (!HotkeyConverter.TryVirtualKeyToKeyName(vkValue, out var keyName))
				return key;

			keys[keys.Length - 1] = keyName;
			return string.Join("+", keys);
		}
	}
}
