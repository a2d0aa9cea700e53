/*
 * Finds the first place in a logging setting where a given device data index is used, and builds a
 * readable location path for it from resource texts joined by the part separator resource. The
 * search runs in a fixed order: the logging data list, then the trigger conditions (only for
 * trigger logging), the filter details, the save file-change conditions, the save file-name data
 * slots, and finally the mail tag data slots. The flag bLoop stays true while nothing has matched
 * and gates every later section, so only the first match is reported. Condition and filter checks
 * go to per-item helpers, and this method only prefixes their location with the path of the
 * enclosing section.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using Resources = GalleRex.QD81DL96.HSDLUtil.Properties.Resources;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
	internal partial class ImportProject
	{
		/// <summary>
		/// Returns the result of the first match in the search order; if nothing matches, it
		/// returns whatever object the last helper call or the initial instance left in udl.
		/// </summary>
		private UseLocationDeviceDataInformation GetUseLocationOfDeviceData(LoggingSettingData lsd, int iDeviceDataIndex)
		{
			// True means "still searching"; each section is skipped once a match has set it to
			// false.
			var bLoop = true;
			// Starting result, returned unchanged when no section is entered and nothing matches.
			var udl = new UseLocationDeviceDataInformation();

			// データ部
			if (bLoop)
			{
				// Scans the logging data slots, each holding the device data index it refers to.
				for (int i = 0; i < lsd.LoggingDeviceData.IDeviceDataIndexArray.Length; i++)
				{
					int iHitDeviceDataIndex = lsd.LoggingDeviceData.IDeviceDataIndexArray[i];

					if (iHitDeviceDataIndex == iDeviceDataIndex)
					{
						udl.BHit = true;
						// The number shown is the 1-based slot position, so a match at i = 2 is
						// formatted as 3. The name comes from DeviceDataArray at the searched
						// index, so that index must be valid for that array.
						udl.StrLocation = Resources.ImportText_Loc_Data_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_DataParts_Text, (i + 1), lsd.DeviceDataArray[iDeviceDataIndex].StrDataName);

						bLoop = false;
					}

					// Stops at the first matching slot, so a device used in several slots is
					// reported only at its lowest position.
					if (!bLoop)
					{
						break;
					}
				}
			}

			// トリガ部
			if (bLoop && lsd.LoggingTypeData.LoggingType == LoggingType.Trigger)
			{
				// トリガ条件設定
				LoggingTriggerData ltd = lsd.LoggingTriggerData;

				// 単純条件
				if (!ltd.BComplex)
				{
					// 条件判定
					TriggerConditionCompareData tccd = ltd.SimpleConditionData;

					// The helper's result replaces udl; only its BHit and StrLocation are used
					// here, and on a hit its location is prefixed below.
					udl = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);
					if (udl.BHit)
					{
						// Prefix order is trigger, single condition, then the helper's own
						// location, each joined by the part separator.
						udl.StrLocation = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SingleCondition_Text + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

						bLoop = false;
					}
				}
				// 複合条件
				else
				{
					// Only the Compare, Count and Order complex types are searched; any other
					// value leaves bLoop true and the search moves on to the filter.
					switch (ltd.ComplexType)
					{
						case ComplexType.Compare:
						{
							// 複合条件-期間指定

							// 全条件成立・いずれかの条件成立
							switch (ltd.CombinationType)
							{
								// 全条件成立
								case CombinationType.And:

									// In an all-conditions trigger, each non-null compare entry is
									// checked as a whole by the compare-data helper.
									for (int i = 0; i < ltd.ConditionCompareDataArray.Length; i++)
									{
										// 条件判定
										TriggerConditionCompareData tccd = ltd.ConditionCompareDataArray[i];

										if (tccd != null)
										{
											// A null entry is skipped and leaves udl as it was, so
											// the loop simply moves to the next position.
											udl = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);
											if (udl.BHit)
											{
												// The condition number is the 1-based array
												// position, so the third entry (i = 2) shows as
												// condition 3.
												udl.StrLocation = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

												bLoop = false;
											}
										}

										if (!bLoop)
										{
											break;
										}
									}

									break;
								// いずれかの条件成立
								case CombinationType.Or:

									// In an any-condition trigger, only the inner condition of
									// each entry is checked, through the condition-data helper,
									// and entries whose compare data or condition is null are
									// skipped.
									for (int i = 0; i < ltd.ConditionCompareDataArray.Length; i++)
									{
										// 条件判定
										TriggerConditionCompareData tccd = ltd.ConditionCompareDataArray[i];

										if (tccd != null)
										{
											ConditionData cd = tccd.ConditionData;

											if (cd != null)
											{
												udl = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);
												if (udl.BHit)
												{
													udl.StrLocation = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

													bLoop = false;
												}
											}
										}

										if (!bLoop)
										{
											break;
										}
									}

									break;
							}

							break;
						}
						// Count-type triggers keep plain condition data per position, and the
						// label for each position comes from ConditionNumToCountConditionText
						// rather than a formatted number.
						case ComplexType.Count:
						{
							// 複合条件-回数指定

							// 条件一覧
							for (int i = 0; i < ltd.ConditionCountDataArray.Length; i++)
							{
								// 条件判定
								ConditionData cd = ltd.ConditionCountDataArray[i];

								if (cd != null)
								{
									udl = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);
									if (udl.BHit)
									{
										// Called only after a hit, so the label is built just for
										// the matching position.
										string strCondition = ConditionNumToCountConditionText(i);

										udl.StrLocation = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + strCondition + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

										bLoop = false;
									}
								}

								if (!bLoop)
								{
									break;
								}
							}

							break;
						}
						case ComplexType.Order:
						{
							// 複合条件-順序指定
							for (int i = 0; i < ltd.ConditionOrderDataArray.Length; i++)
							{
								// 順番条件
								ConditionOrderData cod = ltd.ConditionOrderDataArray[i];

								if (cod != null)
								{
									// The inner condition is passed to the helper as it is,
									// without a separate null check on it here.
									ConditionData cd = cod.ConditionData;

									udl = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);
									if (udl.BHit)
									{
										// The label for the position comes from
										// ConditionNumToOrderConditionText, the order counterpart
										// of the count label.
										string strCondition = ConditionNumToOrderConditionText(i);

										udl.StrLocation = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + strCondition + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

										bLoop = false;
									}
								}

								if (!bLoop)
								{
									break;
								}
							}

							break;
						}
					}
				}
			}

			// フィルタ部
			if (bLoop)
			{
				// フィルタ設定
				LoggingFilterData lfd = lsd.LoggingFilterData;

				// Filter details are searched only when filtering is switched on, whatever the
				// logging type.
				if (lfd.BFilter)
				{
					for (int i = 0; i < lfd.FilterDetailDataArray.Length; i++)
					{
						// フィルタ詳細設定
						FilterDetailData fdd = lfd.FilterDetailDataArray[i];

						if (fdd != null)
						{
							udl = GetUseLocationOfDeviceDataOfFilterDetailData(fdd, iDeviceDataIndex);
							if (udl.BHit)
							{
								// Stays empty when the logging type is neither Always nor Trigger,
								// so the location then starts directly with the condition number.
								string strFilter = "";

								// The filter path prefix depends on the logging type: the filter
								// text for always logging, the trigger filter setting text for
								// trigger logging.
								if (lsd.LoggingTypeData.LoggingType == LoggingType.Always)
								{
									strFilter = Resources.ImportText_Loc_Filter_Text + Resources.ImportText_Loc_Part_Text;
								}
								else if (lsd.LoggingTypeData.LoggingType == LoggingType.Trigger)
								{
									strFilter = Resources.ImportText_Loc_Trigger_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FilterSetting_Text;
								}
								// The filter detail number is the 1-based position, so i = 0 is
								// shown as 1.
								udl.StrLocation = strFilter + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

								bLoop = false;
							}
						}

						if (!bLoop)
						{
							break;
						}
					}
				}
			}

			// 保存部
			if (bLoop)
			{
				// 保存設定データ
				LoggingSaveData lsd2 = lsd.LoggingSaveData;

				// ファイル変更条件
				if (lsd2.BFileChangeCondition)
				{
					// 単純条件
					if (!lsd2.BComplex)
					{
						// With a simple file-change condition, the single compare data is passed
						// to the helper without a null check here.
						TriggerConditionCompareData tccd = lsd2.SimpleConditionData;

						udl = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);
						if (udl.BHit)
						{
							udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SingleCondition_Text + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

							bLoop = false;
						}
					}
					// 複合条件
					else
					{
						// Only And and Or are searched; And checks whole compare entries, while Or
						// checks only their inner condition, matching the trigger section.
						switch (lsd2.CombinationType)
						{
							// 全条件成立
							case CombinationType.And:

								for (int i = 0; i < lsd2.ConditionCompareDataArray.Length; i++)
								{
									// 条件判定
									TriggerConditionCompareData tccd = lsd2.ConditionCompareDataArray[i];

									if (tccd != null)
									{
										udl = GetUseLocationOfDeviceDataOfTriggerConditionCompareData(tccd, iDeviceDataIndex);
										if (udl.BHit)
										{
											udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

											bLoop = false;
										}
									}

									if (!bLoop)
									{
										break;
									}
								}

								break;
							// いずれかの条件成立
							case CombinationType.Or:

								for (int i = 0; i < lsd2.ConditionCompareDataArray.Length; i++)
								{
									// 条件判定
									TriggerConditionCompareData tccd = lsd2.ConditionCompareDataArray[i];

									if (tccd != null)
									{
										ConditionData cd = tccd.ConditionData;

										if (cd != null)
										{
											udl = GetUseLocationOfDeviceDataOfConditionData(cd, iDeviceDataIndex);
											if (udl.BHit)
											{
												// The path runs save, file-change setting,
												// file-change timing, condition specify, compound
												// condition, condition list, then the 1-based
												// condition number and the helper's location.
												udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeTiming_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionSpecify_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConpaundCondition_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_ConditionList_Text + Resources.ImportText_Loc_Part_Text + string.Format(Resources.ImportText_Loc_ConditionParts_Text, (i + 1)) + Resources.ImportText_Loc_Part_Text + udl.StrLocation;

												bLoop = false;
											}
										}
									}

									if (!bLoop)
									{
										break;
									}
								}
								break;
						}
					}
				}
			}

			// 保存ファイル名
			if (bLoop)
			{
				// 保存設定データ
				LoggingSaveData lsd2 = lsd.LoggingSaveData;

				// The file-name data slots are read only when the file name type is Detail.
				if (lsd2.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail)
				{
					// データ追加
					if (lsd2.SaveFileNameData.SaveFileNameDetailDataArray[0].BAttached)
					{
						// Slot 0 is read unconditionally here, so SaveFileNameDetailDataArray must
						// have at least one entry, and at least two when slot 1 is reached.
						int d = lsd2.SaveFileNameData.SaveFileNameDetailDataArray[0].IDeviceDataIndex;

						if (d == iDeviceDataIndex)
						{
							udl.BHit = true;
							// This path is a fixed string ending in the DATA1 text, with no number
							// formatting.
							udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA1_Text;
							bLoop = false;
						}
					}

					// データ追加
					if (bLoop && lsd2.SaveFileNameData.SaveFileNameDetailDataArray[1].BAttached)
					{
						// Checked only when slot 0 did not match, so a device in both slots is
						// reported as DATA1.
						int d = lsd2.SaveFileNameData.SaveFileNameDetailDataArray[1].IDeviceDataIndex;

						if (d == iDeviceDataIndex)
						{
							udl.BHit = true;
							udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_SavedFileName_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataAddSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA2_Text;
							bLoop = false;
						}
					}
				}
			}

			// フォローデータ送信設定
			if (bLoop)
			{
				// 転送設定データ
				LoggingTransferData ltd = lsd.LoggingTransferData;

				// メール送信する場合
				if (ltd.BMailSend)
				{
					// メール形式がタグ式
					if (ltd.MailContentData.MailContentType == MailContentType.Detail)
					{
						// 詳細ボタン押下有
						if (ltd.MailContentData.BTag)
						{
							// 文書タグ1
							if (ltd.MailContentData.MailContentDetailDataArray[0].BAttached)
							{
								// Tag data slots are searched only when mail sending is on, the
								// mail content type is Detail and BTag is set;
								// MailContentDetailDataArray must then hold at least two entries.
								int d = ltd.MailContentData.MailContentDetailDataArray[0].IDeviceDataIndex;

								if (d == iDeviceDataIndex)
								{
									udl.BHit = true;
									// Both mail tag paths share the same prefix and differ only in
									// ending with the DATA1 or the DATA2 text.
									udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA1_Text;
									bLoop = false;
								}
							}

							// 文書タグ2
							if (bLoop && ltd.MailContentData.MailContentDetailDataArray[1].BAttached)
							{
								// Reached only when tag slot 0 did not match the index.
								int d = ltd.MailContentData.MailContentDetailDataArray[1].IDeviceDataIndex;

								if (d == iDeviceDataIndex)
								{
									udl.BHit = true;
									udl.StrLocation = Resources.ImportText_Loc_Save_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileChangeSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TransferSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_MailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_FileFollowDestinationMailSend_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DetailedSetting_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_TagFormat_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DataSettingOfMail_Text + Resources.ImportText_Loc_Part_Text + Resources.ImportText_Loc_DATA2_Text;
									bLoop = false;
								}
							}
						}
					}
				}
			}

			// BHit tells the caller whether any section matched; StrLocation is only meaningful
			// when it is true.
			return udl;
		}
	}
}
