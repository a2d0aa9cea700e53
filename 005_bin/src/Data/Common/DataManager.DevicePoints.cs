/*
 * Static helpers on the partial DataManager that work on the device data of logging, event, report
 * and extended event settings, all read from and written back to the shared instance returned by
 * GetInstance. Device strings are split by GetDeviceInfo into a format, a number, a bit and other
 * parts, and these drive three calculations: remapping a device through a replacement rule,
 * counting the points a setting's device rows occupy, and finding the start range still open to
 * one row. Other helpers read the high-speed and continuous interval flags and build a summary of
 * the devices an event condition refers to. OptimizeSettingData first packs the null gaps out of
 * the filter, trigger, save, condition and logging index arrays. It then runs OptimizeDeviceData,
 * which regroups the device rows by type, hands an old-to-new index map to ReplaceDeviceDataIndex,
 * stores the new array and runs the condition, file name and mail content optimizers.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common {
	/// <summary>
	/// データマネージャです。
	/// </summary>
	public partial class DataManager {
		#region プロパティ

		#endregion

		#region 公開静的メソッド

		/// <summary>
		/// デバイス名変更情報から 対象のデバイスを変換する関数
		/// 例：	元デバイス：D1234
		///			デバイス名変更情報：D1234 ▲ M10234 10
		///		
		///		の場合、M10234を返す。 D1233の場合は空を返す。
		/// </summary>
		/// <param name="device">対象デバイス</param>
		/// <param name="deviceReplaceDetailInfo">対象デバイス変更情報</param>
		/// <returns>変換結果</returns>
		private static string GetReplaceDeviceData(string device, GalleRex.QD81DL96.HSDLUtil.Data.Detail.DeviceReplaceDetailInfo deviceReplaceDetailInfo) {
			// GetReplaceDeviceData parses three devices: the source, the rule's old start device
			// and the rule's new start device. When the source has the old device's format, its
			// offset from the old start is checked against IPoint and added to the new start.
			// Otherwise a second path retries with the source's bit and digit parts removed. An
			// empty string means the source is not covered by the rule.
			Data.Detail.DeviceInfo srcDeviceInfo;
			GetDeviceInfo(device, out srcDeviceInfo);
			Data.Detail.DeviceInfo oldDeviceInfo;
			GetDeviceInfo(deviceReplaceDetailInfo.StrDeviceOld, out oldDeviceInfo);
			Data.Detail.DeviceInfo newDeviceInfo;
			GetDeviceInfo(deviceReplaceDetailInfo.StrDeviceNew, out newDeviceInfo);

			// diffValue is the source's offset from the old start, in points: whole device numbers
			// for word devices, single bits for bit-expression devices.
			int diffValue = 0;

			// 対象のデバイスを判定
			if(srcDeviceInfo.StrDeviceFormat == oldDeviceInfo.StrDeviceFormat) {

				// 対象のデバイスが変更前の開始デバイスの範囲内化どうか
				if(!srcDeviceInfo.BBitExpression) {
					// ビット表記ではない場合
					diffValue = srcDeviceInfo.IDeviceNo - oldDeviceInfo.IDeviceNo;
					// Only offsets 0 through IPoint - 1 are covered by the rule. With old D1234
					// and IPoint 10, D1234 to D1243 give offsets 0 to 9; D1233 gives -1 and
					// returns empty. With IPoint 0 nothing matches, because every offset is above
					// -1.
					if(diffValue < 0 || diffValue > deviceReplaceDetailInfo.IPoint - 1) {
						return "";
					}

				} else {
					// ビット表記の場合
					diffValue = (srcDeviceInfo.IDeviceNo - oldDeviceInfo.IDeviceNo) * 16 + (srcDeviceInfo.IDeviceBit - oldDeviceInfo.IDeviceBit);
					// Both devices are flattened to bit positions at 16 bits per device number
					// before the difference is taken. A source at number 5 bit 3 against an old
					// start at number 4 bit 14 gives (5 - 4) * 16 + (3 - 14) = 5, and that passes
					// when IPoint is 6 or more.
					if(diffValue < 0 || diffValue > deviceReplaceDetailInfo.IPoint - 1) {
						return "";
					}
				}

				// 対象デパイスが変更先の テキストを作成
				if(!newDeviceInfo.BBitExpression) {
					// ビット表記ではない場合
					return string.Format(newDeviceInfo.StrDeviceFormat, newDeviceInfo.IDeviceNo + diffValue);
				} else {
					// ビット表記の場合
					int iDeviceNo = newDeviceInfo.IDeviceNo + (newDeviceInfo.IDeviceBit + diffValue) / 16;
					// The bit index plus the offset can pass 15. Its quotient by 16 went onto the
					// device number on the line above, and only the remainder stays here. A new
					// start bit of 14 with offset 5 gives 19, so the number grows by 1 and the bit
					// becomes 3.
					int iDeviceBit = (newDeviceInfo.IDeviceBit + diffValue) % 16;
					// A bit-expression format takes two arguments, the device number and then the
					// bit, where the word branch above passes only the number.
					return string.Format(newDeviceInfo.StrDeviceFormat, iDeviceNo, iDeviceBit);
				}

			} else {

				// 対象のデバイスの名前が含まれる場合は、デバイスを分割して 再チャレンジしてみる
				// 例：
				//    元デバイス：D1234.1
				//	  デバイス名変更情報：D1234
				//
				//	  の場合は名前だけ 変更したい場合なので それぞれ切り分ける
				//	　これをしないと D1234は、 D1234.1がルール外なので置換しないのであった
				if(srcDeviceInfo.BBitExpression || srcDeviceInfo.IDeviceDegit > 0) {

					// This fallback runs only when the source carries a bit or digit part and
					// neither rule device has one. The rule then renames just the word device, for
					// example D1234.1 under a rule on D1234. Without it, the formats differ and
					// the source would never be replaced.
					if(!oldDeviceInfo.BBitExpression && !newDeviceInfo.BBitExpression && oldDeviceInfo.IDeviceDegit == 0 && newDeviceInfo.IDeviceDegit == 0) {

						// デバイスフォーマットの判定
						string strDevice = srcDeviceInfo.StrDevicePartsLink + srcDeviceInfo.StrDevicePartsNo;
						Data.Detail.DeviceInfo srcDeviceInfoOmit;
						// The source is rebuilt from only its link and number parts and parsed
						// again, so its format can be compared with the plain rule device.
						GetDeviceInfo(strDevice, out srcDeviceInfoOmit);
						if(srcDeviceInfoOmit.StrDeviceFormat == oldDeviceInfo.StrDeviceFormat) {
							//デバイスNo の範囲チェック
							int diff = 0;
							// The range check matches the word case above. An offset under 0 or
							// past IPoint - 1 leaves the source unreplaced.
							diff = srcDeviceInfoOmit.IDeviceNo - oldDeviceInfo.IDeviceNo;
							if(diff < 0 || diff > deviceReplaceDetailInfo.IPoint - 1) {
								return "";
							}

							// 新のデバイススタイルに変換
							strDevice = string.Format(newDeviceInfo.StrDeviceFormat, newDeviceInfo.IDeviceNo + diff);
							// The new start plus the offset is formatted and parsed again so that
							// its link and number parts can be taken apart. The result joins the
							// new link, the source's digit part, the new number and the source's
							// bit part in that order, so D1234.1 under D1234 to M10234 keeps its
							// .1.
							GetDeviceInfo(strDevice, out srcDeviceInfoOmit);

							// 元の「ビット数表記(.0)を含むか」の情報を元に データを組み立てる
							return srcDeviceInfoOmit.StrDevicePartsLink + srcDeviceInfo.StrDevicePartsDegit + srcDeviceInfoOmit.StrDevicePartsNo + srcDeviceInfo.StrDevicePartsBit;
						}
					}
				}
			}

			// 変換対象ではないので 空を返す仕様 ※呼び出し元もそのようにする
			return "";
		}

		/// <summary>
		/// 日時を取得する
		/// </summary>
		/// <param name="text">日時書式</param>
		/// <returns>日時</returns>
		public static string GetDateTimeExample(string text) {
			// CheckDateTimeFormat sets dateTimeExample through its out parameter, so the empty
			// starting value is always replaced and only that method's result comes back.
			string dateTimeExample = "";

			// 日時書式チェック
			CheckDateTimeFormat(text, out dateTimeExample);

			return dateTimeExample;
		}

		/// <summary>
		/// トリガーバッファを取得します。
		/// </summary>
		/// <param name="settingType">設定データ種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <param name="triggerBufferText">トリガーバッファ</param>
		/// <param name="totalTriggerBufferText">総トリガーバッファ</param>
		/// <param name="loggingLineDataMaxSetting">収集最大データ設定</param>
		public static void GetTriggerBuffer(SettingType settingType, int settingIndex, out string triggerBufferText, out string totalTriggerBufferText, out Data.Detail.LoggingLineData loggingLineDataMaxSetting) {
			// トリガーバッファ取得
			CheckTriggerBuffer(settingType, settingIndex, out triggerBufferText, out totalTriggerBufferText, out loggingLineDataMaxSetting);
		}


		/// <summary>
		/// データ収集設定のデータ一覧の行数を返します。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <returns>データ収集設定のデータ一覧の行数</returns>
		public static int GetDeviceDataCount(SettingType settingType, int settingIndex) {
			// Only non-null rows count, so the result is the number of filled rows, not the array
			// length. A null array gives 0.
			int deviceDataCount = 0;

			DataManager dataManager = GetInstance();

			// GetDeviceDataArray picks the device row array belonging to the setting type and
			// index. Every counting and optimizing method below starts from it.
			Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

			// データ収集設定のデータ一覧の行数
			if(deviceDataArray != null) {
				foreach(Data.Detail.DeviceData deviceData in deviceDataArray) {
					// Null rows are gaps left by deleted entries and add nothing. For [A, null, B]
					// the count is 2.
					if(deviceData != null) {
						deviceDataCount++;
					}
				}
			}

			return deviceDataCount;
		}

		/// <summary>
		/// 設定データの点数を求めます。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <returns>設定データの点数</returns>
		public static int GetSettingDataPoints(SettingType settingType, int settingIndex) {
			// The public overload passes true for nowEnabled, so rows of type Now always count
			// here. Only the report overload below can exclude them.
			return GetSettingDataPoints(settingType, settingIndex, true);
		}


		/// <summary>
		/// 指定したレポート設定データの同期項目数を取得する
		/// </summary>
		/// <param name="settingIndex">レポート設定のインデックス</param>
		/// <returns>同期項目数</returns>
		public static int GetReportSettingSynchronousDataPoints(int settingIndex) {

			DataManager dataManager = GetInstance();

			// The report entry at settingIndex is dereferenced without a null check, so callers
			// must pass the index of an existing report setting.
			Data.Detail.ReportTriggerData reportTriggerData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData;
			// BSynchronous on the report trigger decides whether current-time rows add to the
			// total.
			var nowEnabled = reportTriggerData.BSynchronous;

			// Apart from the Now rows, the count is the same as the general overload's for the
			// report setting.
			return GetSettingDataPoints(SettingType.Report, settingIndex, nowEnabled);
		}

		/// <summary>
		/// 設定データの点数を求めます。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <param name="nowEnabled">現在時刻を付加するか</param>
		/// <returns>設定データの点数</returns>
		private static int GetSettingDataPoints(SettingType settingType, int settingIndex, bool nowEnabled) {
			// settingDataPoints adds up the points of every row that is non-null, in use and not
			// an excluded Now row. It stays 0 for a null or empty array.
			int settingDataPoints = 0;

			DataManager dataManager = GetInstance();

			Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

			if(deviceDataArray != null) {
				for(int deviceDataIndex = 0; deviceDataIndex < deviceDataArray.Length; deviceDataIndex++) {
					Data.Detail.DeviceData deviceData = deviceDataArray[deviceDataIndex];

					if(deviceData != null) {
						// GetDeviceDataInfo is asked by row index because the usage text, which
						// decides whether a row counts, lives there and not on the row itself.
						Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);

						// A row whose StrDeviceDataUse is null or empty is not in use and adds no
						// points.
						if(!string.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {

							// Rows of any other type always count. Now rows count only when
							// nowEnabled is true.
							if(deviceData.DeviceDataType != DeviceDataType.Now || nowEnabled == true) {
								// Per-item points depend only on DataType and ISize here, not on
								// the device string. A DWord row gives 2.
								int deviceDataPoints = GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);

								// 現在時刻データの場合は デバイスの個数を乗じる
								if(deviceData.DeviceDataType == DeviceDataType.Now) {
									int deviceDataDeviceCount = GetDeviceDataDeviceCount(settingType, settingIndex, deviceDataIndex);
									// A Now row repeats its value for each device, so its per-item
									// points are multiplied by GetDeviceDataDeviceCount. A 2-point
									// Now row with 3 devices adds 6, and a device count of 0 makes
									// it add nothing.
									deviceDataPoints *= deviceDataDeviceCount;
								}

								settingDataPoints += deviceDataPoints;
							}
						}
					}
				}
			}

			return settingDataPoints;
		}

		/// <summary>
		/// デバイスの種類、データ種別、サイズからデバイスの点数を求めます。
		/// </summary>
		/// <param name="device">デバイス</param>
		/// <param name="dataType">データ種別</param>
		/// <param name="size">サイズ</param>
		/// <returns>デバイスの点数</returns>
		public static int GetDeviceDataPoints(string device, DataType dataType, int size) {

			// デバイスフォーマットの取得
			Data.Detail.DeviceInfo deviceInfo;
			// The device string is parsed only to read its IDeviceDegit. The data type and size
			// are used only when that is 0.
			GetDeviceInfo(device, out deviceInfo);

			// ビット指定の場合は 指定ビット数を返す
			if(deviceInfo.IDeviceDegit > 0) {
				// A positive IDeviceDegit is returned as the point count whatever the data type. A
				// device with IDeviceDegit 4 and data type DWord yields 4, not 2.
				return deviceInfo.IDeviceDegit;
			}

			// それ以外は データの点数を返す
			return GetDeviceDataPoints(dataType, size);
		}

		/// <summary>
		/// 指定したデータ種別、サイズから1個あたりのデータの点数を求めます。
		/// </summary>
		/// <param name="dataType">データ種別</param>
		/// <param name="size">サイズ</param>
		/// <returns>1個あたりのデータの点数</returns>
		public static int GetDeviceDataPoints(DataType dataType, int size) {
			int deviceDataPoints = 0;
			// The value of each case is the fixed number of points one item of that type takes.
			// Any DataType value not listed keeps the starting 0.
			switch(dataType) {
				case DataType.None: {
						deviceDataPoints = 0;
						break;
					}
				case DataType.Bit: {
						deviceDataPoints = 1;
						break;
					}
				case DataType.Int: {
						deviceDataPoints = 1;
						break;
					}
				case DataType.DInt: {
						deviceDataPoints = 2;
						break;
					}
				case DataType.Word: {
						deviceDataPoints = 1;
						break;
					}
				case DataType.DWord: {
						deviceDataPoints = 2;
						break;
					}
				case DataType.Real: {
						deviceDataPoints = 2;
						break;
					}
				case DataType.DReal: {
						deviceDataPoints = 4;
						break;
					}
				case DataType.Bcd16: {
						deviceDataPoints = 1;
						break;
					}
				case DataType.Bcd32: {
						deviceDataPoints = 2;
						break;
					}
				case DataType.String: {
						// Strings take one point for every two bytes, rounded up: size 5 gives
						// ceil(2.5) = 3, size 4 gives 2, and size 0 gives 0. The 2d divisor forces
						// floating-point division, because integer 5 / 2 would give 2.
						deviceDataPoints = (int)System.Math.Ceiling(size / 2d);
						break;
					}
				case DataType.Binary: {
						// Binary data follows the same rounding as strings, so size 7 gives 4
						// points.
						deviceDataPoints = (int)System.Math.Ceiling(size / 2d);
						break;
					}
			}
			return deviceDataPoints;
		}

		/// <summary>
		/// 高速収集の設定データであるかを取得します。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <returns>高速収集の設定データであるか</returns>
		public static bool GetDeviceDataHighSpeed(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			// The result stays false for a null setting entry and for any setting type other than
			// Logging, Event or Report.
			bool deviceDataHighSpeed = false;

			switch(settingType) {
				case SettingType.Logging: {
						Data.Detail.LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
						if(loggingSettingData != null) {
							Data.Detail.LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;
							// Logging marks high speed through LoggingIntervalType. Event and
							// report settings use their own interval enums below, so each case
							// compares against a different type.
							deviceDataHighSpeed = loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed;
						}
						break;
					}
				case SettingType.Event: {
						Data.Detail.EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
						if(eventSettingData != null) {
							Data.Detail.EventIntervalData eventIntervalData = eventSettingData.EventIntervalData;
							deviceDataHighSpeed = eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed;
						}
						break;
					}
				case SettingType.Report: {
						Data.Detail.ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
						if(reportSettingData != null) {
							Data.Detail.ReportIntervalData reportIntervalData = reportSettingData.ReportIntervalData;
							// Reports hold the flag as CollectionIntervalType on
							// ReportIntervalData, not as an interval type named after the setting.
							deviceDataHighSpeed = reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed;
						}
						break;
					}
			}

			return deviceDataHighSpeed;
		}

		/// <summary>
		/// デバイスデータの連続時間指定による蓄積であるかを取得します。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <returns>連続時間指定による蓄積であるか</returns>
		public static bool GetDeviceDataContinuous(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			// As above, null entries and other setting types give false.
			bool deviceDataContinuous = false;

			switch(settingType) {
				case SettingType.Logging: {
						Data.Detail.LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
						if(loggingSettingData != null) {
							Data.Detail.LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;
							// BContinuous counts only together with high-speed collection. A
							// setting with BContinuous true but another interval type returns
							// false.
							deviceDataContinuous = loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed && loggingIntervalData.BContinuous;
						}
						break;
					}
				case SettingType.Event: {
						Data.Detail.EventSettingData eventSettingData = dataManager.SettingData.EventSettingDataArray[settingIndex];
						if(eventSettingData != null) {
							Data.Detail.EventIntervalData eventIntervalData = eventSettingData.EventIntervalData;
							deviceDataContinuous = eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed && eventIntervalData.BContinuous;
						}
						break;
					}
				case SettingType.Report: {
						Data.Detail.ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[settingIndex];
						if(reportSettingData != null) {
							Data.Detail.ReportIntervalData reportIntervalData = reportSettingData.ReportIntervalData;
							deviceDataContinuous = reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed && reportIntervalData.BContinuous;
						}
						break;
					}
			}

			return deviceDataContinuous;
		}

		/// <summary>
		/// デバイスの個数指定設定で設定可能な範囲を取得します。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <param name="deviceIndex">デバイスデータのインデックス</param>
		/// <param name="deviceRangeStart">設定可能なデバイスの開始</param>
		/// <param name="deviceRangeEnd">設定可能なデバイスの終了</param>
		public static void GetDeviceDataSpecifyRange(SettingType settingType, int settingIndex, int deviceIndex, out string deviceRangeStart, out string deviceRangeEnd) {

			// Both ends stay null when there is nothing to restrict against: no other rows, rows
			// of mixed device formats, or an occupied span that is too wide.
			deviceRangeStart = null;
			deviceRangeEnd = null;

			Data.Detail.DeviceInfo deviceInfo = null;
			string targetDeviceFormat = null;
			// deviceNoList collects the start devices of the other rows as linear numbers, so word
			// and bit devices can be sorted and compared the same way.
			System.Collections.Generic.List<int> deviceNoList = new System.Collections.Generic.List<int>();

			Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);
			for(int targetDeviceIndex = 0; targetDeviceIndex < deviceDataArray.Length; targetDeviceIndex++) {
				Data.Detail.DeviceData deviceData = deviceDataArray[targetDeviceIndex];
				// The row being edited, deviceIndex, is skipped, so its own current start never
				// narrows the range it may move within.
				if(deviceData != null && targetDeviceIndex != deviceIndex) {

					// デバイスの個数指定設定では、「開始」デバイスのみを扱う
					GetDeviceInfo(deviceData.StrDeviceStart, out deviceInfo);

					// デバイスの種類が異なる場合は、空の結果を返す
					if(targetDeviceFormat == null) {
						// The first row's format becomes the reference. Any later row with a
						// different format returns both ends null at once.
						targetDeviceFormat = deviceInfo.StrDeviceFormat;
					} else if(targetDeviceFormat != deviceInfo.StrDeviceFormat) {
						return;
					}

					if(deviceInfo.BBitExpression == false) {
						// Word devices enter by number. Bit devices enter as number * 16 + bit, so
						// number 3 bit 5 becomes 53.
						deviceNoList.Add(deviceInfo.IDeviceNo);
					} else {
						deviceNoList.Add(deviceInfo.IDeviceNo * 16 + deviceInfo.IDeviceBit);
					}
				}
			}

			// このデバイスデータの「開始」が指定可能な範囲
			// 　・どのデバイスも指定されていない場合は、デバイスフォーマットなしで進む。
			//	　　　全てのデバイスでチェックを行わない為、nullが返ることになる

			if(deviceInfo == null) {
				// deviceInfo is set only when at least one other row was read. Null here means the
				// list is empty, and indexing it below would fail.
				return;
			}

			deviceNoList.Sort();

			// 全ての指定デバイスの最小値と最大値を求めます。

			int minDeviceNo = deviceNoList[0];
			// After sorting, the first and last entries are the lowest and highest starts in use.
			int maxDeviceNo = deviceNoList[deviceNoList.Count - 1];

			// 最大点数からすでに利用しているデバイスを減算します。
			// 利用しているデバイスの間に設定できるデバイスの最大値を求めます。
			//	例：
			// 　 64点	128点	256点	512点
			// 　 上記のように、点数は　2^n が入力できるので
			//	　たとえば、指定中のデバイスの 上限が D50 下限が D5 の場合、
			//	デバイス同士　同士は45点だけど、64点設定はできてしまう。
			//	これを防ぐために上記の判定を行う。
			//	実際の制限は以下の値になる。
			int maxDeviceNoMinusMinDeviceNo = 255 - (maxDeviceNo - minDeviceNo);


			// 計算結果がマイナスの場合は進まない
			if(maxDeviceNoMinusMinDeviceNo < 0) {
				// The slack is 255 minus the occupied span. Starts at D5 and D50 give a span of 45
				// and a slack of 210. A span over 255 makes the slack negative and returns both
				// ends null.
				return;
			}

			// 利用しているデバイスの範囲を前後に広げたデバイス番号を求める
			// 指定不可能な範囲まで 範囲拡張して、それを入力可能な範囲として返す

			// DeviceMin < 前に広げた個数
			if(minDeviceNo - maxDeviceNoMinusMinDeviceNo < 0) {
				// The lower end moves down by the slack but stops at 0. 5 - 210 is negative, so
				// the start becomes 0.
				minDeviceNo = 0;
			} else {
				minDeviceNo -= maxDeviceNoMinusMinDeviceNo;
			}

			// DeviceMax < 後に広げた個数
			if(maxDeviceNo + maxDeviceNoMinusMinDeviceNo > deviceInfo.IDeviceMax) {
				// The upper end moves up by the slack but stops at IDeviceMax. 50 + 210 = 260,
				// which is kept unless IDeviceMax is smaller.
				maxDeviceNo = deviceInfo.IDeviceMax;
			} else {
				maxDeviceNo += maxDeviceNoMinusMinDeviceNo;
			}

			// ビット表記の有無に応じてデバイスを組み立てる
			if(deviceInfo.BBitExpression == false) {
				deviceRangeStart = string.Format(deviceInfo.StrDeviceFormat, minDeviceNo);
				deviceRangeEnd = string.Format(deviceInfo.StrDeviceFormat, maxDeviceNo);
			} else {
				// Linear bit positions are split back into number and bit, so 260 formats as
				// number 16 and bit 4.
				deviceRangeStart = string.Format(deviceInfo.StrDeviceFormat, minDeviceNo / 16, minDeviceNo % 16);
				deviceRangeEnd = string.Format(deviceInfo.StrDeviceFormat, maxDeviceNo / 16, maxDeviceNo % 16);
			}
		}

		/// <summary>
		/// 収集条件の概要デバイスを取得します。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		/// <param name="eventConditionIndex">収集条件の条件設定のインデックス</param>
		/// <returns>収集条件の概要デバイス</returns>
		public static string GetEventConditionDeviceSummary(SettingType settingType, int settingIndex, int eventConditionIndex) {
			// The summary is built up from resource-formatted data names joined by commas, and
			// stays empty when no condition device is found.
			System.Text.StringBuilder deviceDataSummary = new System.Text.StringBuilder();


			DataManager dataManager = GetInstance();

			Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

			Data.Detail.EventConditionData[] eventConditionDataArray = null;

			switch(settingType) {
				case SettingType.Event: {
						// Only event settings carry condition data. For any other setting type the
						// array stays null and an empty string is returned.
						eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
						break;
					}
			}

			if(eventConditionDataArray != null) {
				// An empty condition slot, or a setting with no device rows, gives an empty
				// summary and not the none text.
				if(eventConditionDataArray[eventConditionIndex] == null) {
					return "";
				}

				if(deviceDataArray == null) {
					return "";
				}

				// 収集条件を論理式で組んでいない場合：　デバイスの概要を取得
				if(eventConditionDataArray[eventConditionIndex].BComplex == false) {
					if(eventConditionDataArray[eventConditionIndex].SimpleConditionData == null) {
						return "";
					}
					// An IDeviceDataIndex of -1 means the simple condition points at no device,
					// and the summary stays empty.
					int deviceDataIndex = eventConditionDataArray[eventConditionIndex].SimpleConditionData.IDeviceDataIndex;
					if(deviceDataIndex != -1) {
						// The stored index is used directly as a position in the setting's device
						// row array.
						Data.Detail.DeviceData deviceData = deviceDataArray[deviceDataIndex];
						deviceDataSummary.Append(string.Format(GalleRex.QD81DL96.HSDLUtil.Properties.Resources.EventConditionDeviceSummaryFormat, deviceData.StrDataName));
					}

					// 収集条件が複合条件（比較条件設定）の場合：　デバイスの概要を取得
				} else if(eventConditionDataArray[eventConditionIndex].ComplexType == ComplexType.Compare) {
					for(int deviceConditionIndex = 0; deviceConditionIndex < eventConditionDataArray[eventConditionIndex].ConditionCompareDataArray.Length; deviceConditionIndex++) {
						if(eventConditionDataArray[eventConditionIndex].ConditionCompareDataArray[deviceConditionIndex] != null) {
							int deviceDataIndex = eventConditionDataArray[eventConditionIndex].ConditionCompareDataArray[deviceConditionIndex].IDeviceDataIndex;
							if(deviceDataIndex != -1) {
								// A comma goes before each name except the first, so the names A
								// and B give "A,B" in their resource format.
								if(!string.IsNullOrEmpty(deviceDataSummary.ToString())) {
									deviceDataSummary.Append(",");
								}
								Data.Detail.DeviceData deviceData = deviceDataArray[deviceDataIndex];
								deviceDataSummary.Append(string.Format(GalleRex.QD81DL96.HSDLUtil.Properties.Resources.EventConditionDeviceSummaryFormat, deviceData.StrDataName));
							}
						}
					}
				} else if(eventConditionDataArray[eventConditionIndex].ComplexType == ComplexType.Count) {
					// Count and Order conditions name no device of their own, so the fixed none
					// text is returned instead of a device list.
					return Properties.Resources.SummarySettingNoneText;
				} else if(eventConditionDataArray[eventConditionIndex].ComplexType == ComplexType.Order) {
					return Properties.Resources.SummarySettingNoneText;
				}
			}

			// For a Compare condition whose entries are all null or -1 this is an empty string.
			return deviceDataSummary.ToString();
		}

		#endregion

		#region 非公開静的メソッド

		/// <summary>
		/// 各データの「有効データの上詰め」を行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		public static void OptimizeSettingData(SettingType settingType, int settingIndex) {
			// フィルター条件データの上詰め
			UpperFilterDetailData(settingType, settingIndex);

			// トリガー条件データの上詰め
			UpperTriggerConditionData(settingType, settingIndex);

			// 保存条件データの上詰め
			UpperSaveConditionData(settingType, settingIndex);

			// 条件設定データの上詰め
			UpperEventConditionData(settingType, settingIndex);

			// 保存デバイスデータの上詰め
			UpperLoggingDeviceData(settingType, settingIndex);

			// デバイスデータの上詰め
			OptimizeDeviceData(settingType, settingIndex);
		}

		/// <summary>
		/// フィルター条件データの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		private static void UpperFilterDetailData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			Data.Detail.FilterDetailData[] filterDetailDataArray = null;

			// Logging, Event and Report keep their filter details under different parent objects.
			// Any other setting type has no filter and returns unchanged.
			switch(settingType) {
				case SettingType.Logging: {
						filterDetailDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray;
						break;
					}
				case SettingType.Event: {
						filterDetailDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData.FilterDetailDataArray;
						break;
					}
				case SettingType.Report: {
						filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData.FilterDetailDataArray;
						break;
					}
				default: {
						// フィルター条件データがない設定の場合は何もしない。
						return;
					}
			}

			int filterDetailDataIndex = 0;
			// The new array has the old length. Non-null entries move to the front in their
			// original order and the tail stays null, so [A, null, B, null] becomes [A, B, null,
			// null].
			Data.Detail.FilterDetailData[] filterDetailDataNewArray = new Data.Detail.FilterDetailData[filterDetailDataArray.Length];

			// 値が入っている要素のみのリストを作る
			for(int index = 0; index < filterDetailDataArray.Length; index++) {
				if(filterDetailDataArray[index] != null) {
					filterDetailDataNewArray[filterDetailDataIndex] = filterDetailDataArray[index];
					filterDetailDataIndex++;
				}
			}

			// 「有効データの上詰め」で作り直したデータを再設定する
			switch(settingType) {
				case SettingType.Logging: {
						// The compacted array replaces the reference on the setting, so any other
						// holder of the old array still sees the gaps.
						dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData.FilterDetailDataArray = filterDetailDataNewArray;
						break;
					}
				case SettingType.Event: {
						dataManager.SettingData.EventSettingDataArray[settingIndex].EventFilterData.FilterDetailDataArray = filterDetailDataNewArray;
						break;
					}
				case SettingType.Report: {
						dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportFilterData.FilterDetailDataArray = filterDetailDataNewArray;
						break;
					}
			}
		}

		/// <summary>
		/// トリガー条件データの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		private static void UpperTriggerConditionData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			Data.Detail.TriggerConditionCompareData[] triggerConditionCompareDataArray = null;
			Data.Detail.ConditionOrderData[] conditionOrderDataConFigurationArray = null;

			switch(settingType) {
				case SettingType.Logging: {
						// Trigger conditions exist only for Logging and Report. Both their compare
						// array and their order array are packed with the same front-filling loop.
						triggerConditionCompareDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray;
						conditionOrderDataConFigurationArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionOrderDataArray;
						break;
					}
				case SettingType.Report: {
						triggerConditionCompareDataArray = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData.ConditionCompareDataArray;
						conditionOrderDataConFigurationArray = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData.ConditionOrderDataArray;
						break;
					}
				default: {
						// トリガー条件データがない設定の場合は何もしない。
						return;
					}
			}

			Data.Detail.TriggerConditionCompareData[] triggerConditionCompareDataNewArray = new Data.Detail.TriggerConditionCompareData[triggerConditionCompareDataArray.Length];
			int triggerConditionCompareDataIndex = 0;

			// 値が入っている要素のみのリストを作る
			for(int index = 0; index < triggerConditionCompareDataArray.Length; index++) {
				if(triggerConditionCompareDataArray[index] != null) {
					triggerConditionCompareDataNewArray[triggerConditionCompareDataIndex] = triggerConditionCompareDataArray[index];
					triggerConditionCompareDataIndex++;
				}
			}


			// The order array is packed on its own, with its own counter, separately from the
			// compare array.
			Data.Detail.ConditionOrderData[] conditionOrderDataConFigurationNewArray = new Data.Detail.ConditionOrderData[conditionOrderDataConFigurationArray.Length];
			int conditionOrderDataConFigurationIndex = 0;

			// 値が入っている要素のみのリストを作る
			for(int index = 0; index < conditionOrderDataConFigurationArray.Length; index++) {
				if(conditionOrderDataConFigurationArray[index] != null) {
					conditionOrderDataConFigurationNewArray[conditionOrderDataConFigurationIndex] = conditionOrderDataConFigurationArray[index];
					conditionOrderDataConFigurationIndex++;
				}
			}

			// 「有効データの上詰め」で作り直したデータを再設定する
			switch(settingType) {
				case SettingType.Logging: {
						dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionCompareDataArray = triggerConditionCompareDataNewArray;
						dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ConditionOrderDataArray = conditionOrderDataConFigurationNewArray;
						break;
					}
				case SettingType.Report: {
						dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData.ConditionCompareDataArray = triggerConditionCompareDataNewArray;
						dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData.ConditionOrderDataArray = conditionOrderDataConFigurationNewArray;
						break;
					}
			}
		}

		/// <summary>
		/// 保存条件データの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		private static void UpperSaveConditionData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			Data.Detail.TriggerConditionCompareData[] triggerConditionCompareDataArray = null;

			switch(settingType) {
				case SettingType.Logging: {
						// Save conditions exist for Logging, Event and ExEvent. ExEvent reaches
						// them through its nested EventSettingData.
						triggerConditionCompareDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray;
						break;
					}
				case SettingType.Event: {
						triggerConditionCompareDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray;
						break;
					}
				case SettingType.ExEvent: {
						triggerConditionCompareDataArray = dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.ConditionCompareDataArray;
						break;
					}
				default: {
						// 保存条件データがない設定の場合は何もしない。
						return;
					}
			}

			Data.Detail.TriggerConditionCompareData[] triggerConditionCompareDataNewArray = new Data.Detail.TriggerConditionCompareData[triggerConditionCompareDataArray.Length];
			int triggerConditionCompareDataIndex = 0;

			// 値が入っている要素のみのリストを作る
			for(int index = 0; index < triggerConditionCompareDataArray.Length; index++) {
				if(triggerConditionCompareDataArray[index] != null) {
					triggerConditionCompareDataNewArray[triggerConditionCompareDataIndex] = triggerConditionCompareDataArray[index];
					triggerConditionCompareDataIndex++;
				}
			}

			// 「有効データの上詰め」で作り直したデータを再設定する
			switch(settingType) {
				case SettingType.Logging: {
						dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ConditionCompareDataArray = triggerConditionCompareDataNewArray;
						break;
					}
				case SettingType.Event: {
						dataManager.SettingData.EventSettingDataArray[settingIndex].EventSaveData.ConditionCompareDataArray = triggerConditionCompareDataNewArray;
						break;
					}
				case SettingType.ExEvent: {
						dataManager.SettingData.ExEventSettingDataArray[settingIndex].EventSettingData.EventSaveData.ConditionCompareDataArray = triggerConditionCompareDataNewArray;
						break;
					}
			}
		}

		/// <summary>
		/// 条件設定データの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		private static void UpperEventConditionData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			// Condition data exists only on event settings. Every other type returns at once.
			if(settingType != SettingType.Event) {
				return;
			}

			Data.Detail.EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[settingIndex].EventConditionDataArray;
			for(int eventConditionIndex = 0; eventConditionIndex < eventConditionDataArray.Length; eventConditionIndex++) {
				// Each non-null condition has both its compare array and its order array packed.
				// Null condition slots are left in place, because only the arrays inside a
				// condition are packed.
				if(eventConditionDataArray[eventConditionIndex] != null) {
					Data.Detail.EventConditionCompareData[] eventConditionCompareDataArray = eventConditionDataArray[eventConditionIndex].ConditionCompareDataArray;
					Data.Detail.ConditionOrderData[] conditionOrderDataArray = eventConditionDataArray[eventConditionIndex].ConditionOrderDataArray;

					Data.Detail.EventConditionCompareData[] eventConditionCompareDataNewArray = new Data.Detail.EventConditionCompareData[eventConditionCompareDataArray.Length];
					int eventConditionCompareDataIndex = 0;

					// 値が入っている要素のみのリストを作る
					for(int index1 = 0; index1 < eventConditionCompareDataArray.Length; index1++) {
						if(eventConditionCompareDataArray[index1] != null) {
							eventConditionCompareDataNewArray[eventConditionCompareDataIndex] = eventConditionCompareDataArray[index1];
							eventConditionCompareDataIndex++;
						}
					}

					Data.Detail.ConditionOrderData[] conditionOrderDataNewArray = new Data.Detail.ConditionOrderData[conditionOrderDataArray.Length];
					int conditionOrderDataIndex = 0;

					// 値が入っている要素のみのリストを作る
					for(int index2 = 0; index2 < conditionOrderDataArray.Length; index2++) {
						if(conditionOrderDataArray[index2] != null) {
							conditionOrderDataNewArray[conditionOrderDataIndex] = conditionOrderDataArray[index2];
							conditionOrderDataIndex++;
						}
					}

					// 「有効データの上詰め」で作り直したデータを再設定する
					if(settingType != SettingType.Event) {
						return;
					}

					// The packed arrays are written back onto the condition object, which is
					// shared with the setting's array.
					eventConditionDataArray[eventConditionIndex].ConditionCompareDataArray = eventConditionCompareDataNewArray;
					eventConditionDataArray[eventConditionIndex].ConditionOrderDataArray = conditionOrderDataNewArray;
				}
			}
		}

		/// <summary>
		/// 保存デバイスデータの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		public static void UpperLoggingDeviceData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			int[] deviceDataIndexArray = null;

			if(settingType != SettingType.Logging) {
				return;
			}

			// This array holds device row indexes, not objects, and -1 marks an empty slot in
			// place of null.
			deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray;

			int[] deviceDataIndexNewArray = new int[deviceDataIndexArray.Length];
			for(int index = 0; index < deviceDataIndexNewArray.Length; index++) {
				// Every slot starts at -1 so that the unfilled tail still reads as empty after
				// packing.
				deviceDataIndexNewArray[index] = -1;
			}

			int deviceDataIndexNewIndex = 0;
			for(int index = 0; index < deviceDataIndexArray.Length; index++) {
				// Valid indexes move to the front in their stored order without sorting, so [3,
				// -1, 0, -1] becomes [3, 0, -1, -1].
				if(deviceDataIndexArray[index] != -1) {
					deviceDataIndexNewArray[deviceDataIndexNewIndex] = deviceDataIndexArray[index];
					deviceDataIndexNewIndex++;
				}
			}

			// 「有効データの上詰め」で作り直したデータを再設定する
			if(settingType != SettingType.Logging) {
				return;
			}

			dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingDeviceData.IDeviceDataIndexArray = deviceDataIndexNewArray;
		}

		/// <summary>
		/// デバイスデータの上詰めを行います。
		/// </summary>
		/// <param name="settingType">設定種別</param>
		/// <param name="settingIndex">設定データインデックス</param>
		public static void OptimizeDeviceData(SettingType settingType, int settingIndex) {

			DataManager dataManager = GetInstance();

			int newIndex = 0;

			// indexDictionary maps each old row index to its new position, or to -1 when the row
			// is unused and dropped. It is handed to ReplaceDeviceDataIndex once the rows are
			// rearranged.
			System.Collections.Generic.Dictionary<int, int> indexDictionary = new System.Collections.Generic.Dictionary<int, int>();
			Data.Detail.DeviceData[] deviceDataArray = GetDeviceDataArray(settingType, settingIndex);

			if(deviceDataArray == null) {
				return;
			}

			// deviceDataArrayTmp has the old length. Rows are written into it by category, and
			// every slot left over stays null.
			Data.Detail.DeviceData[] deviceDataArrayTmp = new Data.Detail.DeviceData[deviceDataArray.Length];

			// デバイスデータ
			for(int deviceDataIndex = 0; deviceDataIndex < deviceDataArray.Length; deviceDataIndex++) {
				if(deviceDataArray[deviceDataIndex] != null) {
					Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);
					// Logging, Event and Now rows are not packed. Each goes to the slot named by
					// its own IDeviceDataIndex in GetDeviceDataInfo, so its position comes from
					// that info and not from scan order.
					switch(deviceDataInfo.DeviceDataType) {
						case DeviceDataType.Logging:
						case DeviceDataType.Event:
						case DeviceDataType.Now:
						{
								int dataIndex = -1;
								if(!string.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
									dataIndex = deviceDataInfo.IDeviceDataIndex;
									deviceDataArrayTmp[dataIndex] = deviceDataArray[deviceDataIndex];
								}
								indexDictionary.Add(deviceDataIndex, dataIndex);
								// newIndex grows once for each row of these three types, used or
								// not. The Condition, SaveFileName and MailContent rows that
								// follow are placed from that count onward.
								newIndex++;
								break;
							}
					}
				}
			}

			// 条件
			for(int deviceDataIndex = 0; deviceDataIndex < deviceDataArray.Length; deviceDataIndex++) {
				if(deviceDataArray[deviceDataIndex] != null) {
					Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);
					if(deviceDataInfo.DeviceDataType == DeviceDataType.Condition) {
						if(!string.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
							// Used rows are appended at newIndex in four passes in a fixed order:
							// Condition, SaveFileName, MailContent. Rows with [C used, L used at
							// index 0, M unused] end as [L, C, null], with the map 1→0, 0→1 and
							// 2→-1.
							deviceDataArrayTmp[newIndex] = deviceDataArray[deviceDataIndex];
							// Each row is added to the map in only one pass, because every pass
							// keys on a different type, so the dictionary's Add meets no duplicate
							// key. A row of a type outside these categories is neither copied nor
							// mapped.
							indexDictionary.Add(deviceDataIndex, newIndex);
							newIndex++;
						} else {
							indexDictionary.Add(deviceDataIndex, -1);
						}
					}
				}
			}

			// 保存CSVファイル名
			for(int deviceDataIndex = 0; deviceDataIndex < deviceDataArray.Length; deviceDataIndex++) {
				if(deviceDataArray[deviceDataIndex] != null) {
					Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);
					if(deviceDataInfo.DeviceDataType == DeviceDataType.SaveFileName) {
						if(!string.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
							deviceDataArrayTmp[newIndex] = deviceDataArray[deviceDataIndex];
							indexDictionary.Add(deviceDataIndex, newIndex);
							newIndex++;
						} else {
							indexDictionary.Add(deviceDataIndex, -1);
						}
					}
				}
			}

			// メール内容詳細設定
			for(int deviceDataIndex = 0; deviceDataIndex < deviceDataArray.Length; deviceDataIndex++) {
				if(deviceDataArray[deviceDataIndex] != null) {
					Data.Detail.DeviceDataInfo deviceDataInfo = GetDeviceDataInfo(settingType, settingIndex, deviceDataIndex);
					if(deviceDataInfo.DeviceDataType == DeviceDataType.MailContent) {
						if(!string.IsNullOrEmpty(deviceDataInfo.StrDeviceDataUse)) {
							deviceDataArrayTmp[newIndex] = deviceDataArray[deviceDataIndex];
							indexDictionary.Add(deviceDataIndex, newIndex);
							newIndex++;
						} else {
							indexDictionary.Add(deviceDataIndex, -1);
						}
					}
				}
			}

			// 登録済みデバイス設定内容変更情報の更新
			ReplaceDeviceDataIndex(settingType, settingIndex, indexDictionary);
			// The index map goes to ReplaceDeviceDataIndex before the new array is stored, and the
			// condition, file name and mail content optimizers run after it.
			SetDeviceDataArray(settingType, settingIndex, deviceDataArrayTmp);

			// 取得したデバイスデータをもとに変更する
			OptimizeConditionData(settingType, settingIndex);
			OptimizeSaveFileNameData(settingType, settingIndex);
			OptimizeMailContentDetailData(settingType, settingIndex);
		}

		#endregion

	}
}
