/*
 * Holds the output formatting options: a bit-format setting, a map of number formats keyed by
 * DataType, and the column labels and markers used for date and trigger. The constructor fills the
 * map with one entry for each of eight data types. Clone builds a fresh instance. It gives the
 * copy the results of the nested Clone calls and copies the string settings across.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info {
	public class OptionInfo : ICloneable {
		private OutputFormatBitInfo _outputFormatBitInfo = new OutputFormatBitInfo();
		/// <summary>
		/// Has no setter. Callers change the entries it holds in place rather than replacing the
		/// whole map.
		/// </summary>
		private Dictionary<DataType, OutputFormatNumberInfo> _outputFormatNumberInfoMap = new Dictionary<DataType, OutputFormatNumberInfo>();
		private string _dateName = "TIME";
		private string _dateFormat = "YYYY/MM/DD hh:mm:ss.s";
		private string _triggerName = "Trigger";
		private string _triggerRise = "*";
		private string _triggerFall = "-";

		public OptionInfo() {
			_outputFormatNumberInfoMap.Add(DataType.Short, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.Long, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.UShort, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.ULong, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.Float, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.Double, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.Bcd16, new OutputFormatNumberInfo());
			_outputFormatNumberInfoMap.Add(DataType.Bcd32, new OutputFormatNumberInfo());
			// Float and Double start with 6 digits. The other six types keep whatever
			// OutputFormatNumberInfo sets by default.
			_outputFormatNumberInfoMap[DataType.Float].NumberDigit = 6;
			_outputFormatNumberInfoMap[DataType.Double].NumberDigit = 6;
		}

		public OutputFormatBitInfo OutputFormatBitInfo {
			get {
				return _outputFormatBitInfo;
			}

			set {
				_outputFormatBitInfo = value;
			}
		}

		/// <summary>
		/// Returns the live map, so callers can also add or remove keys. Clone reads all eight keys
		/// by index, so it throws KeyNotFoundException if any of them has been removed.
		/// </summary>
		public Dictionary<DataType, OutputFormatNumberInfo> OutputFormatNumberInfoMap {
			get {
				return _outputFormatNumberInfoMap;
			}
		}

		public string DateName {
			get {
				return _dateName;
			}
			set {
				_dateName = value;
			}
		}

		public string DateFormat {
			get {
				return _dateFormat;
			}
			set {
				_dateFormat = value;
			}
		}

		public string TriggerName {
			get {
				return _triggerName;
			}
			set {
				_triggerName = value;
			}
		}

		public string TriggerRise {
			get {
				return _triggerRise;
			}
			set {
				_triggerRise = value;
			}
		}

		public string TriggerFall {
			get {
				return _triggerFall;
			}
			set {
				_triggerFall = value;
			}
		}

		public object Clone() {
			// The constructor has already filled this instance with default map entries, which is
			// why the map is cleared before the copies are added.
			OptionInfo optionInfo = new OptionInfo();

			if (this._outputFormatBitInfo != null) {
				optionInfo.OutputFormatBitInfo = (OutputFormatBitInfo)this._outputFormatBitInfo.Clone();
			}
			else {
				// A null source stays null in the copy instead of keeping the fresh default that
				// the constructor created.
				optionInfo.OutputFormatBitInfo = null;
			}
			// Without this Clear, each Add would throw ArgumentException because the key is
			// already present.
			optionInfo.OutputFormatNumberInfoMap.Clear();
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Short, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Short].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Long, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Long].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.UShort, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.UShort].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.ULong, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.ULong].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Float, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Float].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Double, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Double].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Bcd16, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Bcd16].Clone());
			optionInfo.OutputFormatNumberInfoMap.Add(DataType.Bcd32, (OutputFormatNumberInfo)this._outputFormatNumberInfoMap[DataType.Bcd32].Clone());
			// Strings are immutable, so sharing these references cannot link the two instances.
			optionInfo.DateName = this._dateName;
			optionInfo.DateFormat = this._dateFormat;
			optionInfo.TriggerName = this._triggerName;
			optionInfo.TriggerRise = this._triggerRise;
			optionInfo.TriggerFall = this._triggerFall;
			return optionInfo;
		}
	}
}
