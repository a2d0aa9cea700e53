#!/usr/bin/env python3
"""Generates src/Properties/Resources.resx (and the properties of names read but not declared, in
src/Properties/Resources.cs) from every Properties.Resources name that 004's code reads.
Texts are plain English made from the names; format strings get the placeholders their callers fill;
names that are registry keys, file names, paths or defaults stored in the settings get a working value (SPECIAL)."""
import os, re, glob, html
here = os.path.dirname(os.path.abspath(__file__))
src = os.path.join(here, '..', 'src')
SPECIAL = {
    'MessageBoxCaption': 'HSDL Utility',
    'EditingProjectSaveMassage': 'The project has been changed. Do you want to save it?',
    'DoYouAgreeToDisposeProjectMessage': 'The setting being edited will be discarded. Do you want to continue?',
    'RunApplicationCountLimitMutexPrefixName': 'GalleRex.QD81DL96.HSDLUtil.RunApplicationCountLimit',
    'RunApplicationCountOverMessage': 'Cannot start more than {0} instances of the utility at the same time.',
    'UserDataRegistry': 'Software\\GalleRex Corporation\\QD81DL96\\',
    'UserDataRecentFileListRegistryKey': 'RecentFileList',
    'UserDataRecentFileListRegistryKey_Value': 'File',
    'ProjectFileDialogFilter': 'Project file (*.dlp)|*.dlp|All files (*.*)|*.*',
    'ProjectFileDefaultExt': 'dlp',
    'RecipeFileDialogFilter': 'Recipe file (*.csv)|*.csv|All files (*.*)|*.*',
    'FileBrowserDownloadDialogFilter': 'All files (*.*)|*.*',
    'FileBrowserDownloadDialogBinFilter': 'Binary file (*.bin)|*.bin|All files (*.*)|*.*',
    'FileBrowserDownloadDialogCsvFilter': 'CSV file (*.csv)|*.csv|All files (*.*)|*.*',
    'FileBrowserDownloadDialogXlsFilter': 'Excel file (*.xls)|*.xls|All files (*.*)|*.*',
    'IsMenuDrarevoWebVisible': 'true',
    'XlsFileName': 'QD81DL96.xls',
    'SettingDirectoryUnit': 'SYSTEM', 'SettingDirectoryUnit_Master': 'CFG',
    'SettingDirectoryUnit_Tmp': 'CFGTMP',
    # unit folders: searched as GetDirectories(pattern) under the drive (a trailing separator makes a missing folder throw)
    # and joined as folder + name, the project file as folder + "/" + name; so folders end without a separator and
    # the names under them begin with one (also as FILES.LST lists them)
    'SettingFilePathUnit': 'SYSTEM/CFGTMP', 'SettingFilePathUnit_Unit': 'SYSTEM/CFG',
    'SettingFilePathUnit_FILELSTFILEname': '/FILES.LST',
    'SettingFilePathUnit_ProjectFileName': 'QD81DL96.DLP', 'SettingFilePathUnit_ProjectFileNewName': 'PROJECT.DLP',
    'SettingFileUnit_SYSTEMFILEname': '/SYSTEM.CFG', 'SettingFileUnit_LOGGINGDIRname': '/LOGGING',
    'SettingFileUnit_LOGGINGFILEname': '/LOGGING/LOG{0:00}.CFG', 'SettingFileUnit_EVENTDIRname': '/EVENT',
    'SettingFileUnit_EVENTFILEname': '/EVENT/EVT{0:00}.CFG', 'SettingFileUnit_EXEVENTDIRname': '/EXEVENT',
    'SettingFileUnit_EXEVENTFILEname': '/EXEVENT/EXEVT{0:00}.CFG', 'SettingFileUnit_REPORTDIRname': '/REPORT',
    'SettingFileUnit_REPORTFILEname': '/REPORT/REP{0:00}.CFG', 'SettingFileUnit_EXCELDIRname': '/EXCEL',
    'SettingFileUnit_EXCELFILEname': '/EXCEL/REP{0:00}.XLS',
    # defaults stored in the settings: save-file (folder) and setting names (32-byte fields, no spaces), the number
    # suffix of batch-made names, the CSV date column of a logging setting (program's date tags)
    'LoggingSaveDataFileNameInitFormat': 'LOG{0:00}', 'EventSaveDataFileNameInitFormat': 'EVT{0:00}',
    'ReportSaveDataFileNameInitFormat': 'REP{0:00}', 'ExEventSaveDataFileNameInitFormat': 'EXEVT{0:00}',
    'AttachNameTextFormat': '{0}{1}', 'PasswordChar': '*',
    'CsvDataDateTitleInit': 'TIME', 'CsvDataDateFormatInitHighSpeed': 'YYYY/MM/DD hh:mm:ss.ms',
    'CsvDataDateFormatInitNormal': 'YYYY/MM/DD hh:mm:ss', 'CsvDataDateFormatInitNormalInterval': 'YYYY/MM/DD hh',
    'FileBrowseCfRootPath': '/CF/', 'FileBrowseRootPath': '/', 'FileBrowseRootErrorPath': '//',
    'FileBrowsePcRootPath': '\\', 'FileBrowsePcRootErrorPath': '\\\\',
    'OnlineDiagnosisErrorlogFilePath': '/CF/SYSTEM/ERRORLOG.BIN', 'OnlineDiagnosisErrorlogOldFilePath': '/CF/SYSTEM/ERRORLOG.OLD',
    'OnlineDiagnosisLoggingFilePath': '/CF/LOGGING/', 'OnlineDiagnosisEventFilePath': '/CF/EVENT/',
    'OnlineDiagnosisReportFilePath': '/CF/REPORT/',
    'OnlineDiagnosisBinExtension': '.BIN', 'OnlineDiagnosisCsvExtension': '.CSV', 'OnlineDiagnosisXlsExtension': '.XLS',
    'OnlineReadLoggingDirectoryName': 'LOGGING', 'RecipeExecOpeHistoryFilePath': '/CF/RECIPE/HISTORY.CSV',
    'RcpExecOpeFormListViewFileNameColWidthMin': '120',
    'FileBrowseFormListViewNameColWidthMin': '120', 'FileBrowseFormListViewSizeColWidthMin': '60',
    'FormatDecToStringText': '{0}', 'FormatHexToStringText': '{0:X4}H',
    'FileBrowseFormListViewDateColWidthMin': '100', 'FileBrowseDateTimeFormat': 'yyyy/MM/dd HH:mm:ss',
    'BaseFormTitleFileFormat': '{0} - HSDL Utility', 'BaseFormTitleNewText': 'Untitled - HSDL Utility',
    'VersionFormAssemblyVersionFormat': 'Version {0}.{1}.{2}', 'VersionFormMinorVersionFormat': 'Revision {0}',
    'VersionFormMinorVersionClickOnceText': 'Installed with ClickOnce',
    'UnitName': 'QD81DL96',
    'WhitespaceBetweenDriveAndVolumeMessage': ' ',
    'ImportProjectTitleText': 'Import project file', 'ImportCSVTitleText': 'Import CSV file',
    # ImportProject passes these their arguments by name (format:, arg0: ...), which the counting below does not see
    'ImportText_ImportFailed_SavedFileNameOverlapOfLoggingMessage': 'Import failed saved file name overlap of logging. {0}, {1}',
    'ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportMessage': 'Import failed high speed samp not own station of report. {0}, {1}, {2}',
    'ImportText_ImportFailed_HighSpeedSampNotOwnStationOfReportPresentDataMessage': 'Import failed high speed samp not own station of report present data. {0}, {1}, {2}',
    'ImportText_ImportFailed_MailSettingUndefinedForLoggingMessage': 'Import failed mail setting undefined for logging. {0}',
    'RecipeFormTitleFileFormat': '{0} - Recipe editor', 'RecipeFormTitleNewText': 'Untitled - Recipe editor',
    'RecipeGridColRecordFormat': 'Record {0}',
    'VIEWER_MANUAL_FILE_NONE': "The user's manual is not installed.",
    'VIEWER_MANUAL_OPEN_APP_NONE': 'No application to open {0} files is installed.',
    'VIEWER_VIEWER_NOT_INSTALLED': 'The ML viewer is not installed.',
    'RecipeOpenErrorFormTitleFormat': '{0} errors were found in the recipe file. Open it anyway?',
    'RecipeOpenErrorDetailFormTitleFormat': '{0} errors were found in the recipe file.',
    # format strings whose callers name the class with its namespace (GalleRex.QD81DL96.HSDLUtil.Properties.Resources.X)
    'OpenRecipeFileFormatCheckDeviceCommentMaxLengthErrorMessageFormat': 'Open recipe file format check device comment max length error {0}',
    'OpenRecipeFileFormatCheckDeviceEndErrorMessageFormat': 'Open recipe file format check device end error {0}',
    'OpenRecipeFileFormatCheckRecordNumberErrorMessageFormat': 'Open recipe file format check record number error {0}',
    'OpenRecipeFileFormatCheckDeviceValueErrorMessageFormat': 'Open recipe file format check device value error {0}, {1}',
    'RecipeDataCheckDeviceValueIntHexadecimalErrorMessageFormat': 'Recipe data check device value int hexadecimal error {0}',
    # separators and titles the callers put between or above texts: setting paths of Verify and of the import's
    # device use locations (part > part, number:name), the import messages' "->" path of quoted names, message box title
    'PartString': ' > ', 'ImportText_Loc_Part_Text': ' > ', 'CompareText_colon': ':',
    'ImportText_Loc_DataParts_Text': '{0}:{1}', 'ImportText_Loc_EventParts_Text': '{0}:{1}',
    'ImportText_Loc_LayoutParts_Text': '{0}:{1}', 'ImportText_Loc_ConditionParts_Text': '{0}',
    'LocationTextParts_JoinText': '->', 'LocationTextParts_MenuName': '"{0}"', 'LocationTextParts_TabName': '"{0}"',
    'LocationTextParts_SettingName': '"{0}"',
    'HSDL_UTL_TITLE': 'HSDL Utility',
    # compare texts the condition summaries put between a data name and a name or value ("D400>D410", "X1=ON",
    # "D100(Value changed)") and the compare combo lists show; a None text is the lists' blank entry
    'CompareConditionTypeNoneText': '', 'CompareConditionTypeEqualText': '=', 'CompareConditionTypeNotEqualText': '<>',
    'CompareConditionTypeGreaterThanOrEqualText': '>=', 'CompareConditionTypeGreaterThanText': '>',
    'CompareConditionTypeLessThanOrEqualText': '<=', 'CompareConditionTypeLessThanText': '<',
    'CompareConditionTypeValueChangedText': 'Value changed',
    'BitValueTypeNoneText': '', 'BitValueTypeOnText': 'ON', 'BitValueTypeOffText': 'OFF',
    'CompareTargetTypeNoneText': '', 'CompareTargetTypeDeviceDataText': 'Device data', 'CompareTargetTypeConstantText': 'Constant',
}
WORD = re.compile(r'[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+')
def text_of(name, nargs):
    if name in SPECIAL:
        return SPECIAL[name]
    body = name.split('_', 1)[1] if name.startswith(('CompareText_', 'ImportText_')) else name
    words = WORD.findall(body.replace('_', ' '))
    while len(words) > 1 and words[-1] in ('Text', 'Message', 'Format', 'Name', 'Item', 'Caption'):
        words.pop()
    t = ' '.join(w if w.isupper() else w.lower() for w in words)
    t = t[:1].upper() + t[1:]
    if name.endswith('Message'):
        t += '.'
    if nargs:
        t += ' ' + ', '.join('{%d}' % i for i in range(nargs))
    return t
files = [f for f in glob.glob(os.path.join(src, '**', '*'), recursive=True) if f.lower().endswith('.cs')]
code = {f: open(f, encoding='utf-8-sig', errors='replace').read() for f in files}
ref = re.compile(r'(?:(?<=[^A-Za-z0-9_.])|(?<=Properties\.))Resources\.([A-Za-z_][A-Za-z0-9_]*)')
defd, read, nargs = set(), set(), {}
gen = os.path.join(src, 'Properties', 'Resources.cs')
for f, t in code.items():
    if f != gen and re.search(r'partial class Resources\b', t):
        defd |= set(re.findall(r'internal static string ([A-Za-z_0-9]+)', t))
def count_args(t, i):
    depth, n = 0, 0
    while i < len(t):
        c = t[i]
        if c == '"':
            i += 1
            while i < len(t) and t[i] != '"':
                i += 2 if t[i] == '\\' else 1
        elif c in '([{': depth += 1
        elif c in ')]}':
            if depth == 0: return n
            depth -= 1
        elif c == ',' and depth == 0: n += 1
        i += 1
    return n
for f, t in code.items():
    for m in ref.finditer(t):
        name = m.group(1)
        if name in ('ResourceManager', 'Culture', 'resourceCulture', 'resourceMan'): continue
        read.add(name)
        before = t[:m.start()]
        before = re.sub(r'(global::)?(GalleRex\.QD81DL96\.)?(HSDLUtil\.)?Properties\.$', '', before).rstrip()
        if re.search(r'Format\(\s*([A-Za-z.]*Culture[A-Za-z.]*\s*,\s*)?$', before):
            nargs[name] = max(nargs.get(name, 0), count_args(t, m.end()))
        # a variable given the text and passed as the format a few lines on (string f = Resources.X; ... Format(f, a, b))
        var = re.search(r'\b([A-Za-z_][A-Za-z0-9_]*)\s*=\s*$', before)
        use = var and re.search(r'Format\(\s*' + var.group(1) + r'\s*,', t[m.end():m.end() + 800])
        if use:
            nargs[name] = max(nargs.get(name, 0), count_args(t, m.end() + use.end()) + 1)
names = sorted(read | defd)
out = ['<?xml version="1.0" encoding="utf-8"?>', '<root>',
       '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
       '  <resheader name="version"><value>2.0</value></resheader>',
       '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
for n in names:
    out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (n, html.escape(text_of(n, nargs.get(n, 0)), quote=False)))
out.append('</root>')
open(os.path.join(src, 'Properties', 'Resources.resx'), 'w', encoding='utf-8').write('\n'.join(out) + '\n')
# properties for the names read but declared in no piece
head = open(gen, encoding='utf-8').read().split('        // Names read by the code but declared in no other piece')[0]
props = ''.join('        internal static string %s {\n            get {\n                return ResourceManager.GetString("%s", resourceCulture);\n            }\n        }\n        \n' % (n, n) for n in sorted(read - defd))
open(gen, 'w', encoding='utf-8').write(head + '        // Names read by the code but declared in no other piece (generated by tools/make_resources.py)\n' + props + '    }\n}\n')
print(len(names), 'names,', len(read - defd), 'undeclared,', len(nargs), 'format strings')
