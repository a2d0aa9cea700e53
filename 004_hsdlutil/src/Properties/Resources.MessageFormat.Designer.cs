namespace GalleRex.QD81DL96.HSDLUtil.Properties {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりします。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        /// <summary>
        ///   読出し確認(%d/%d)n ブロック目 %d 点目を分析中
        /// </summary>
        internal static string OnlineReadProgressParseText {
            get {
                return ResourceManager.GetString("OnlineReadProgressParseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの読み込みに失敗しました。
        /// </summary>
        internal static string OnlineReadProjectFileNotFoundMessage {
            get {
                return ResourceManager.GetString("OnlineReadProjectFileNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読出し確認が完了しました。
        /// </summary>
        internal static string OnlineReadSuccessMessage {
            get {
                return ResourceManager.GetString("OnlineReadSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しに失敗したので処理を中断しました。
        /// </summary>
        internal static string OnlineReadWriteFailedAbortMessage {
            get {
                return ResourceManager.GetString("OnlineReadWriteFailedAbortMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しに失敗しました。
        ///セッティングの書きこみ通信を実行するために、ユニットを操作状態に変更しました。
        /// </summary>
        internal static string OnlineReadWriteFailedNowSettingRunMessage {
            get {
                return ResourceManager.GetString("OnlineReadWriteFailedNowSettingRunMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された CPU Index では ExEvnet 登録地が取得できないのでオンライン中止です。
        /// </summary>
        internal static string OnlineSupportModelErrorMessage {
            get {
                return ResourceManager.GetString("OnlineSupportModelErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP値が重複しているユニットが検出されました。
        ///正しくネットワーク設定されているか確認してください。
        /// </summary>
        internal static string OnlineUnitSearchIpAddressOverlapMessage {
            get {
                return ResourceManager.GetString("OnlineUnitSearchIpAddressOverlapMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユニット検索結果数が上限以上になったため、処理を中止しました。
        /// </summary>
        internal static string OnlineUnitSearchUnitDisplyaFullMessage {
            get {
                return ResourceManager.GetString("OnlineUnitSearchUnitDisplyaFullMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象ユニットが見つかりませんでした。
        /// </summary>
        internal static string OnlineUnitSearchUnitNotFoundMessage {
            get {
                return ResourceManager.GetString("OnlineUnitSearchUnitNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムステートが拡張イベントモードでないので中止しました。
        /// </summary>
        internal static string OnlineVerifyExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("OnlineVerifyExEventModeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認ファイルが壊れているため検証できません。
        /// </summary>
        internal static string OnlineVerifyFailedForCorrupted {
            get {
                return ResourceManager.GetString("OnlineVerifyFailedForCorrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユニットファームウェアが古いため検証できません。
        /// </summary>
        internal static string OnlineVerifyFailedForVersionError {
            get {
                return ResourceManager.GetString("OnlineVerifyFailedForVersionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの読み込みに失敗しました。
        ///検証確認を中止しました。
        /// </summary>
        internal static string OnlineVerifyProjectFileNotFoundMessage {
            get {
                return ResourceManager.GetString("OnlineVerifyProjectFileNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書込み確認を開始していいですか？
        /// </summary>
        internal static string OnlineVerifyText {
            get {
                return ResourceManager.GetString("OnlineVerifyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書き込みに失敗したので処理を中断しました。
        /// </summary>
        internal static string OnlineVerifyWriteFailedAbortMessage {
            get {
                return ResourceManager.GetString("OnlineVerifyWriteFailedAbortMessage", resourceCulture);
            }
        }
        
        internal static string OnlineVersionErrorMessage {
            get {
                return ResourceManager.GetString("OnlineVersionErrorMessage", resourceCulture);
            }
        }
        
        internal static string OnlineWriteCompleatedErrorClearExecuteMessage {
            get {
                return ResourceManager.GetString("OnlineWriteCompleatedErrorClearExecuteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書き込みが完了しました。
        /// </summary>
        internal static string OnlineWriteCompleatedMessage {
            get {
                return ResourceManager.GetString("OnlineWriteCompleatedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定したパラメーターの書き込みを行いますか?
        /// </summary>
        internal static string OnlineWriteConfirmMessage {
            get {
                return ResourceManager.GetString("OnlineWriteConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象機器のエラーキャンセルを実行できなかったので、処理を中断しました。
        ///ユニットの前回エラーコードをクリアしてください。
        /// </summary>
        internal static string OnlineWriteErrorClearNoGoodMessage {
            get {
                return ResourceManager.GetString("OnlineWriteErrorClearNoGoodMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定パラメータの書込みに失敗しました。
        /// </summary>
        internal static string OnlineWriteFailedMessage {
            get {
                return ResourceManager.GetString("OnlineWriteFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オープン確認(%d/%d)接続先ユニットに接続しています。
        /// </summary>
        internal static string OnlineWriteProgressConnectingText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressConnectingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オープン確認(%d/%d)書き込みユニットの前回エラーコードをクリアしています。
        /// </summary>
        internal static string OnlineWriteProgressErrorClearingText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressErrorClearingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オープン確認(%d/%d)ユニットの初期状態をチェックしています。
        /// </summary>
        internal static string OnlineWriteProgressNowCommunicationText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressNowCommunicationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書込み進捗(作成)(%d/%d) データを作成しています。
        /// </summary>
        internal static string OnlineWriteProgressSettingDataCreateText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressSettingDataCreateText", resourceCulture);
            }
        }
        
        internal static string OnlineWriteProgressSettingUpdateText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressSettingUpdateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書込み進捗(書込み)(%d/%d) データを書き込んでいます。
        /// </summary>
        internal static string OnlineWriteProgressWritingText {
            get {
                return ResourceManager.GetString("OnlineWriteProgressWritingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定更新のキャンセルが実施されました。
        ///システムステートが状態１(Online Stop) にならなかったのでオンライン中止します。
        /// </summary>
        internal static string OnlineWriteSettingUpdateCancelMessage {
            get {
                return ResourceManager.GetString("OnlineWriteSettingUpdateCancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定パラメータの設定更新に失敗したので、オンラインを中止しました。
        /// </summary>
        internal static string OnlineWriteSettingUpdateNoGoodMessage {
            get {
                return ResourceManager.GetString("OnlineWriteSettingUpdateNoGoodMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定更新が成功しました。
        /// </summary>
        internal static string OnlineWriteSettingUpdateSuccessMessage {
            get {
                return ResourceManager.GetString("OnlineWriteSettingUpdateSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書込みが完了しました。
        /// </summary>
        internal static string OnlineWriteSuccessMessage {
            get {
                return ResourceManager.GetString("OnlineWriteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルオープンに失敗しました。
        /// </summary>
        internal static string OpenCsvFileErrorMessage {
            get {
                return ResourceManager.GetString("OpenCsvFileErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの容量が規定を越えています。
        /// </summary>
        internal static string OpenCsvFileMaxSizeErrorMessage {
            get {
                return ResourceManager.GetString("OpenCsvFileMaxSizeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV ファイルオープンに失敗しました。ファイルが存在しません。
        /// </summary>
        internal static string OpenCsvFileNotFoundErrorMessage {
            get {
                return ResourceManager.GetString("OpenCsvFileNotFoundErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インターネット上のURLを開こうとしました。
        ///ファイルのパスが不正です。
        /// </summary>
        internal static string OpenInvalidURLErrorMessage {
            get {
                return ResourceManager.GetString("OpenInvalidURLErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルオープンに失敗しました。
        /// </summary>
        internal static string OpenProjectErrorMessage {
            get {
                return ResourceManager.GetString("OpenProjectErrorMessage", resourceCulture);
            }
        }
        
        internal static string OpenProjectExEventModeErrorMessage {
            get {
                return ResourceManager.GetString("OpenProjectExEventModeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました。
        /// </summary>
        internal static string OpenProjectFileNotFoundErrorMessage {
            get {
                return ResourceManager.GetString("OpenProjectFileNotFoundErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルのバージョンが、ユーティリティのバージョンより新しいので読み出せません。
        ///
        ///アップグレードを行うと、
        ///プロジェクトファイルのバージョンは、ユーティリティのバージョンと同じになります。
        ///
        ///アップグレードを実行しますか？
        /// </summary>
        internal static string OpenProjectFileVersionError {
            get {
                return ResourceManager.GetString("OpenProjectFileVersionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レシピファイル読み出しに失敗しました。
        /// </summary>
        internal static string OpenRecipeFileErrorMessage {
            get {
                return ResourceManager.GetString("OpenRecipeFileErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックデータ数が上限を超えています({0:#,0} > {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckBlockDataGreaterErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckBlockDataGreaterErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックデータ数が未入力です({0:#,0} &lt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckBlockDataLessErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckBlockDataLessErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロック数が上限を超えています({0:#,0} > {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckBlockGreaterErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckBlockGreaterErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロック数が未入力です({0:#,0} &lt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckBlockLessErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckBlockLessErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックNoの指定が不正です({0:#,0} &lt;&gt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckBlockNumberErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckBlockNumberErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ数がデバイスレンジに収まっていません({0:#,0} &gt;= {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDataCountBitErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDataCountBitErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ数が上限値を超えています({0:#,0} &gt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDataCountErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDataCountErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BLOCK {0:#,0} のデータ数が上限値を超えています。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDataCountMaxBlockErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDataCountMaxBlockErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ数が上限値を超えています。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDataCountMaxErrorMessage {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDataCountMaxErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル{0:#,0}行のデータ種別「{1}」は不正なデータ種別です。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDataTypeErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDataTypeErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスコメント KEY の指定が不正です({0:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDeviceCommentKeyErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDeviceCommentKeyErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスコメントの最大長が上限を超えています。上限:{0} 行目:{1}。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDeviceCommentMaxLengthErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDeviceCommentMaxLengthErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス範囲(始/終)が一致しません({0:#,0} &lt;&gt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDeviceEndErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDeviceEndErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの指定が不正です({0:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDeviceErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDeviceErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの値が不正です({0:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckDeviceValueErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckDeviceValueErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭ブロックNoが未入力です({0:#,0} &lt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckFirstBlockErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckFirstBlockErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭ブロックNoが未入力です({0} &lt; {1} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckFirstBlockMultiLineErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckFirstBlockMultiLineErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコード属性が「レコード」ではありません({0:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordAttributeErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordAttributeErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードコメント KEY の指定が不正です({0:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordCommentKeyErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordCommentKeyErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードコメントの最大長が上限を超えています。上限:{0} 行目:{1}。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordCommentMaxLengthErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordCommentMaxLengthErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードNoが上限を超えています({0:#,0} &gt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordGreaterErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordGreaterErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードNoが未入力です({0:#,0} &lt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordLessErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordLessErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードNoの指定が不正です({0:#,0} &lt;&gt; {1:#,0} 行目)。
        /// </summary>
        internal static string OpenRecipeFileFormatCheckRecordNumberErrorMessageFormat {
            get {
                return ResourceManager.GetString("OpenRecipeFileFormatCheckRecordNumberErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理を中断しました。共通メモリーが不足しています。
        /// </summary>
        internal static string OperateUnitAbortedBecauseOfNoMemoryMessage {
            get {
                return ResourceManager.GetString("OperateUnitAbortedBecauseOfNoMemoryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作状態
        /// </summary>
        internal static string OperationModeText {
            get {
                return ResourceManager.GetString("OperationModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /
        /// </summary>
        internal static string OperatorTypeDivisionText {
            get {
                return ResourceManager.GetString("OperatorTypeDivisionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   idiv
        /// </summary>
        internal static string OperatorTypeDivisionTransformText {
            get {
                return ResourceManager.GetString("OperatorTypeDivisionTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -
        /// </summary>
        internal static string OperatorTypeMinusText {
            get {
                return ResourceManager.GetString("OperatorTypeMinusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -
        /// </summary>
        internal static string OperatorTypeMinusTransformText {
            get {
                return ResourceManager.GetString("OperatorTypeMinusTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   *
        /// </summary>
        internal static string OperatorTypeMultiplicationText {
            get {
                return ResourceManager.GetString("OperatorTypeMultiplicationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   *
        /// </summary>
        internal static string OperatorTypeMultiplicationTransformText {
            get {
                return ResourceManager.GetString("OperatorTypeMultiplicationTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   +
        /// </summary>
        internal static string OperatorTypePlusText {
            get {
                return ResourceManager.GetString("OperatorTypePlusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   +
        /// </summary>
        internal static string OperatorTypePlusTransformText {
            get {
                return ResourceManager.GetString("OperatorTypePlusTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   余り
        /// </summary>
        internal static string OperatorTypeRemainderText {
            get {
                return ResourceManager.GetString("OperatorTypeRemainderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   irem
        /// </summary>
        internal static string OperatorTypeRemainderTransformText {
            get {
                return ResourceManager.GetString("OperatorTypeRemainderTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべて
        /// </summary>
        internal static string OptionalSettingText {
            get {
                return ResourceManager.GetString("OptionalSettingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Q系列C24 / Ethernet ユニット
        /// </summary>
        internal static string OtherUnitTypeEthernetText {
            get {
                return ResourceManager.GetString("OtherUnitTypeEthernetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Q系列C24 内蔵Ethernet ユニット
        /// </summary>
        internal static string OtherUnitTypeInternalEthernetText {
            get {
                return ResourceManager.GetString("OtherUnitTypeInternalEthernetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON/OFFは、0以外の整数で入力してください。
        /// </summary>
        internal static string OutputBitFormOnOffTextErrorMessage {
            get {
                return ResourceManager.GetString("OutputBitFormOnOffTextErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   横
        /// </summary>
        internal static string OutputDirectionTypeLandscapeText {
            get {
                return ResourceManager.GetString("OutputDirectionTypeLandscapeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   縦
        /// </summary>
        internal static string OutputDirectionTypePortraitText {
            get {
                return ResourceManager.GetString("OutputDirectionTypePortraitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ビット
        /// </summary>
        internal static string OutputTypeBitFormat {
            get {
                return ResourceManager.GetString("OutputTypeBitFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ビット表示(OFF)
        /// </summary>
        internal static string OutputTypeBitFormTxtOffItemName {
            get {
                return ResourceManager.GetString("OutputTypeBitFormTxtOffItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ビット表示(ON)
        /// </summary>
        internal static string OutputTypeBitFormTxtOnItemName {
            get {
                return ResourceManager.GetString("OutputTypeBitFormTxtOnItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   10進数
        /// </summary>
        internal static string OutputTypeDecimalFormat {
            get {
                return ResourceManager.GetString("OutputTypeDecimalFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   16進数
        /// </summary>
        internal static string OutputTypeHexFormat {
            get {
                return ResourceManager.GetString("OutputTypeHexFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   各演算処理の添え字
        /// </summary>
        internal static string OutputTypeIndexFormat {
            get {
                return ResourceManager.GetString("OutputTypeIndexFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ビット表示(OFF)
        /// </summary>
        internal static string OutputTypeMailContentBitFormTxtOffItemName {
            get {
                return ResourceManager.GetString("OutputTypeMailContentBitFormTxtOffItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ビット表示(ON)
        /// </summary>
        internal static string OutputTypeMailContentBitFormTxtOnItemName {
            get {
                return ResourceManager.GetString("OutputTypeMailContentBitFormTxtOnItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数点以下の桁数
        /// </summary>
        internal static string OutputTypeMailContentFormTxtDigitItemName {
            get {
                return ResourceManager.GetString("OutputTypeMailContentFormTxtDigitItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数点以下の桁数
        /// </summary>
        internal static string OutputTypeNumberFormTxtDigitItemName {
            get {
                return ResourceManager.GetString("OutputTypeNumberFormTxtDigitItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数点以下の桁数
        /// </summary>
        internal static string OutputTypeSaveFileNameFormTxtDigitItemName {
            get {
                return ResourceManager.GetString("OutputTypeSaveFileNameFormTxtDigitItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CC-Link ユニット(自局)
        /// </summary>
        internal static string OwnUnitTypeCclinkFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeCclinkFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CC-Link IE コントローラネットワーク ユニット(自局)
        /// </summary>
        internal static string OwnUnitTypeCclinkIeFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeCclinkIeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イーサネット ユニット(自局)
        /// </summary>
        internal static string OwnUnitTypeEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CPU 内蔵イーサネット ポート(CH1)
        /// </summary>
        internal static string OwnUnitTypeInternalEthernetEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeInternalEthernetEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CPU 内蔵イーサネット ポート(CH2)
        /// </summary>
        internal static string OwnUnitTypeInternalEthernetInternalEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeInternalEthernetInternalEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MELSECNET/H ユニット(自局)
        /// </summary>
        internal static string OwnUnitTypeMelsecnetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeMelsecnetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CC-Link ユニット(他局/ＡｎＵモード)
        /// </summary>
        internal static string OwnUnitTypeOtherCclinkFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherCclinkFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CC-IE コントローラネットワーク ユニット(他局/ＡｎＵモード)
        /// </summary>
        internal static string OwnUnitTypeOtherCclinkIeFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherCclinkIeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イーサネット ユニット
        /// </summary>
        internal static string OwnUnitTypeOtherEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CPU 内蔵イーサネット ポート(CH1)
        /// </summary>
        internal static string OwnUnitTypeOtherInternalEthernetEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherInternalEthernetEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CPU 内蔵イーサネット ポート(CH2)
        /// </summary>
        internal static string OwnUnitTypeOtherInternalEthernetInternalEthernetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherInternalEthernetInternalEthernetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MELSECNET/H ユニット(他局)
        /// </summary>
        internal static string OwnUnitTypeOtherMelsecnetFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherMelsecnetFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル ユニット
        /// </summary>
        internal static string OwnUnitTypeOtherSerialForamt {
            get {
                return ResourceManager.GetString("OwnUnitTypeOtherSerialForamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル ユニット(自局)
        /// </summary>
        internal static string OwnUnitTypeSerialFormat {
            get {
                return ResourceManager.GetString("OwnUnitTypeSerialFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部品
        /// </summary>
        internal static string PartString {
            get {
                return ResourceManager.GetString("PartString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ●
        /// </summary>
        internal static string PasswordChar {
            get {
                return ResourceManager.GetString("PasswordChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張イベント登録設定貼り付けは拡張タイマーの番号 {0:#,0} で実施してください。
        /// </summary>
        internal static string PasteEventConditionDataIndexCheckErrorMessageFormat {
            get {
                return ResourceManager.GetString("PasteEventConditionDataIndexCheckErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示書式が $0 または $1 に置き換え可能な位置に記述されていません({0})。
        /// </summary>
        internal static string PasteSettingComboBoxCheckErrorFormat {
            get {
                return ResourceManager.GetString("PasteSettingComboBoxCheckErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスコメント設定貼り付けの値が正しく登録できませんでした（{0} 行）。
        /// </summary>
        internal static string PasteSettingDeviceDataCheckErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingDeviceDataCheckErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   貼り付け元は拡張イベントモードの設定でないため、貼り付けできませんでした。
        ///貼り付け元のイベント登録地（{0} 行）{1}{2}CPU {3} イベント {4} が有効になっていません。
        /// </summary>
        internal static string PasteSettingDeviceDataCheckExEventCurrentValueErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingDeviceDataCheckExEventCurrentValueErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス新値
        /// </summary>
        internal static string PasteSettingDeviceReplaceGridColDeviceNewText {
            get {
                return ResourceManager.GetString("PasteSettingDeviceReplaceGridColDeviceNewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス旧値
        /// </summary>
        internal static string PasteSettingDeviceReplaceGridColDeviceOldText {
            get {
                return ResourceManager.GetString("PasteSettingDeviceReplaceGridColDeviceOldText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点数
        /// </summary>
        internal static string PasteSettingDeviceReplaceGridColPointText {
            get {
                return ResourceManager.GetString("PasteSettingDeviceReplaceGridColPointText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変化種別
        /// </summary>
        internal static string PasteSettingDeviceReplaceGridColPointTypeText {
            get {
                return ResourceManager.GetString("PasteSettingDeviceReplaceGridColPointTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第1大項目のディレクトリ
        /// </summary>
        internal static string PasteSettingFtpSettingGridColDirectryText {
            get {
                return ResourceManager.GetString("PasteSettingFtpSettingGridColDirectryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTPモード
        /// </summary>
        internal static string PasteSettingFtpSettingGridColFtpModeTypeText {
            get {
                return ResourceManager.GetString("PasteSettingFtpSettingGridColFtpModeTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTPサーバ名
        /// </summary>
        internal static string PasteSettingFtpSettingGridColFtpServerNameText {
            get {
                return ResourceManager.GetString("PasteSettingFtpSettingGridColFtpServerNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログインパスワード
        /// </summary>
        internal static string PasteSettingFtpSettingGridColLoginPasswordText {
            get {
                return ResourceManager.GetString("PasteSettingFtpSettingGridColLoginPasswordText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログインユーザ名
        /// </summary>
        internal static string PasteSettingFtpSettingGridColLoginUserNameText {
            get {
                return ResourceManager.GetString("PasteSettingFtpSettingGridColLoginUserNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} を使用して貼り付けを行って下さい。
        /// </summary>
        internal static string PasteSettingKeyCheckErrorFormat {
            get {
                return ResourceManager.GetString("PasteSettingKeyCheckErrorFormat", resourceCulture);
            }
        }
        
        internal static string PasteSettingLoggingDataGridColAccessCpuIndexText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColAccessCpuIndexText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ名称
        /// </summary>
        internal static string PasteSettingLoggingDataGridColDataNameText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColDataNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ種別
        /// </summary>
        internal static string PasteSettingLoggingDataGridColDataTypeText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColDataTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭デバイス
        /// </summary>
        internal static string PasteSettingLoggingDataGridColDeviceStartText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColDeviceStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケール変換
        /// </summary>
        internal static string PasteSettingLoggingDataGridColScaleTransformText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColScaleTransformText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイズ / データ数
        /// </summary>
        internal static string PasteSettingLoggingDataGridColSizeText {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataGridColSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行 {0} のフォーマット種別を入力して下さい。
        /// </summary>
        internal static string PasteSettingLoggingDataOutputTypeRequiredErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataOutputTypeRequiredErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行 {0} のサイズを入力して下さい。
        /// </summary>
        internal static string PasteSettingLoggingDataSizeRequiredErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingLoggingDataSizeRequiredErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グループ名
        /// </summary>
        internal static string PasteSettingMailSettingGridColGroupNameText {
            get {
                return ResourceManager.GetString("PasteSettingMailSettingGridColGroupNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールアドレス
        /// </summary>
        internal static string PasteSettingMailSettingGridColMailAddressText {
            get {
                return ResourceManager.GetString("PasteSettingMailSettingGridColMailAddressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロック データ数 ( {0} 行目) が入力されていません。
        /// </summary>
        internal static string PasteSettingRecipeDataCountRequiredErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingRecipeDataCountRequiredErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケール変換設定貼り付けの値が正しく登録できませんでした（{0} 行）。
        /// </summary>
        internal static string PasteSettingScaleTransformCheckErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingScaleTransformCheckErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定値の桁数が 10 桁以内の値を超えています（{0} 行目）。
        /// </summary>
        internal static string PasteSettingScaleTransformCheckValueMaxLengthErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingScaleTransformCheckValueMaxLengthErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ゼロ除算となる設定があります（{0} 行目）。
        /// </summary>
        internal static string PasteSettingScaleTransformCheckZeroDivideErrorMessage {
            get {
                return ResourceManager.GetString("PasteSettingScaleTransformCheckZeroDivideErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの値が16進数表記ではないかデータレンジを超えています({0} 行目)。
        ///入力可能：0000～{1} ※最大文字数 {2} 桁
        /// </summary>
        internal static string PasteSettingTextCheckErrorDeviceValueBitHexadecimalFormat {
            get {
                return ResourceManager.GetString("PasteSettingTextCheckErrorDeviceValueBitHexadecimalFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの値が10進数表記ではないかデータレンジを超えています({0} 行目)。
        ///入力可能：{1}～{2}
        /// </summary>
        internal static string PasteSettingTextCheckErrorDeviceValueFormat {
            get {
                return ResourceManager.GetString("PasteSettingTextCheckErrorDeviceValueFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力した文字の長さは設定できる範囲を超えています [{0} 行目]。
        /// </summary>
        internal static string PasteSettingTextMaxLengthCheckErrorFormat {
            get {
                return ResourceManager.GetString("PasteSettingTextMaxLengthCheckErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力した文字の長さは設定できる範囲を超えています [{0} 行目]。
        ///全角文字は2文字として数えます
        /// </summary>
        internal static string PasteSettingTextMaxLengthCheckErrorMultiBytesFormat {
            get {
                return ResourceManager.GetString("PasteSettingTextMaxLengthCheckErrorMultiBytesFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力した値は設定できる範囲を超えています [{0} 行目]。
        /// </summary>
        internal static string PasteSettingTextRangeCheckErrorFormat {
            get {
                return ResourceManager.GetString("PasteSettingTextRangeCheckErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   疎通確認対象
        /// </summary>
        internal static string PingTargetName {
            get {
                return ResourceManager.GetString("PingTargetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   疎通確認
        /// </summary>
        internal static string PingTestAuthority {
            get {
                return ResourceManager.GetString("PingTestAuthority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HostName
        /// </summary>
        internal static string PingTestHostName {
            get {
                return ResourceManager.GetString("PingTestHostName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   許容時間（ms）
        /// </summary>
        internal static string PingTestTime {
            get {
                return ResourceManager.GetString("PingTestTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タイムアウト（ms）
        /// </summary>
        internal static string PingTestTimeout {
            get {
                return ResourceManager.GetString("PingTestTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メール送付設定を実施するには、Windowsファイルブラウザを終了して下さい。
        ///Windowsファイルブラウザが起動していると、
        ///メール文に貼り付けできない可能性が有ります。
        /// </summary>
        internal static string PleaseCloseFileBrowserMessage {
            get {
                return ResourceManager.GetString("PleaseCloseFileBrowserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レシピ機能を実施する CPU で起動しているレシピ実行ユーティリティを終了して下さい
        /// </summary>
        internal static string PleaseCloseRecipeExeMessage {
            get {
                return ResourceManager.GetString("PleaseCloseRecipeExeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DEC
        /// </summary>
        internal static string PointTypeDecText {
            get {
                return ResourceManager.GetString("PointTypeDecText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HEX
        /// </summary>
        internal static string PointTypeHexText {
            get {
                return ResourceManager.GetString("PointTypeHexText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし
        /// </summary>
        internal static string PointTypeNoneText {
            get {
                return ResourceManager.GetString("PointTypeNoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル {0} は既に存在します。
        ///上書きしますか？
        /// </summary>
        internal static string PresentProjectOverwritedConfirmationMessage {
            get {
                return ResourceManager.GetString("PresentProjectOverwritedConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コメント
        /// </summary>
        internal static string ProjectControlTxtCommentItemName {
            get {
                return ResourceManager.GetString("ProjectControlTxtCommentItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルのチェックサムが一致していないので処理を中断しました。
        ///ローカルディスクからの起動を推奨しています。
        /// </summary>
        internal static string ProjectFileChecksumErrorMessage {
            get {
                return ResourceManager.GetString("ProjectFileChecksumErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの作成者が一致していないので処理を中断しました。
        ///ローカルディスクからの起動を推奨しています。
        /// </summary>
        internal static string ProjectFileCreatorErrorMessage {
            get {
                return ResourceManager.GetString("ProjectFileCreatorErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   xml
        /// </summary>
        internal static string ProjectFileDefaultExt {
            get {
                return ResourceManager.GetString("ProjectFileDefaultExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Project files (*.xml)|*.xml
        /// </summary>
        internal static string ProjectFileDialogFilter {
            get {
                return ResourceManager.GetString("ProjectFileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20
        /// </summary>
        internal static string RcpExecOpeFormListViewFileNameColWidthMin {
            get {
                return ResourceManager.GetString("RcpExecOpeFormListViewFileNameColWidthMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %s を設定している%s が存在するため削除できません。
        /// </summary>
        internal static string RecipeBlockDataDeleteConfirmDataTypeMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDataDeleteConfirmDataTypeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %s を設定している %s が存在するため削除できません。
        /// </summary>
        internal static string RecipeBlockDataDeleteConfirmDeviceStartMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDataDeleteConfirmDeviceStartMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %s に設定しているブロックNoが %s に存在します(%d 行)。
        ///データは削除されません。
        /// </summary>
        internal static string RecipeBlockDataDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDataDeleteConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックデータ貼り付けで登録したブロックでデータが存在するため削除できませんでした({0} 行目 {1}：{2})。
        ///データは削除されません。
        /// </summary>
        internal static string RecipeBlockDataDeletePasteConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDataDeletePasteConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックデータ数が最大数 {0:#,0}を超えています[ブロック {1} ]。
        /// </summary>
        internal static string RecipeBlockDataMaxCheckErrorMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDataMaxCheckErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックデータが登録されているため削除できませんでした。
        /// </summary>
        internal static string RecipeBlockDeleteAllErrorMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDeleteAllErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %s に設定しているブロックが %s に存在します。
        ///ブロックが削除できません。
        /// </summary>
        internal static string RecipeBlockDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("RecipeBlockDeleteConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ種別「なし」でデバイスが入力されています({0:#,0} 行目)。
        /// </summary>
        internal static string RecipeDataCheckDataTypeNoneErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDataTypeNoneErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス範囲(始/終)が一致しません({0:#,0} &lt;&gt; {1:#,0} 行目)。
        /// </summary>
        internal static string RecipeDataCheckDeviceEndErrorMessageFormat {
            get {
                return ResourceManager.GetString("RecipeDataCheckDeviceEndErrorMessageFormat", resourceCulture);
            }
        }
    }
}
