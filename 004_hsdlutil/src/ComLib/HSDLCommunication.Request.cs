/*
 * Builds the configuration files that are written to the unit, prepares the unit folder that
 * receives them, and reads the module version that gates several requests. RecipeCreate takes its
 * settings from the DataManager singleton, so the caller must place the project's settings there
 * first. It returns a map from each unit path under /CF/SYSTEM/CFGTMP to that file's bytes.
 * OnlineWrite calls MakeDir through the same unitManageClient before putting those files, so the
 * folder tree exists and is empty. GetUnitVersion sends the product information request and reads
 * a 32-bit module version at a fixed offset, falling back to 1.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.IO;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>Communicate with the unit.</summary>
    public partial class HSDLCommunication : IDisposable
    {
        /// <summary>
        /// Create the recipe
        /// </summary>
        /// <returns>Path/Recipe contents relative lists</returns>
        private SortedList<string, byte[]> RecipeCreate()
        {
            // Setting data currently referenced
            SettingData sdata = DataManager.GetInstance().SettingData;

            // Allocate the memory
            SortedList<string, byte[]> cfgs = new SortedList<string,byte[]>();

            // From the setting value,to create the config data. 
            SettingFileBinOut cb = SettingFileBinOut.GetInstance();
            
            // Create the settings version of information.
            SettingVersionInformation fileVer = new SettingVersionInformation(sdata, ICodePage);

            // These two lists are filled in parallel, one checksum and one version byte per .CFG
            // file, in the order system, logging slots, then Ex.Event. GetUnitSettingDataFileList
            // receives both lists, so they must stay aligned index by index.
            List<UInt16> listCheckSum = new List<UInt16>();
            List<byte> listVersion = new List<byte>();

            // Pre-process the unit setting
            cb.PreProcessUnitSetting();

            // Get updated sdata
            sdata = DataManager.GetInstance().SettingData;

            // Store the system setting
            byte[] bufSys = CSettingBinary.SystemSettingDatatoBINForUnit(sdata.SystemSettingData, sdata.StrComment, fileVer.GetSettingVersionOfSystemOfCfg());
            // The checksum covers exactly the bytes stored under the SYSTEM.CFG path below. Any
            // later change to bufSys would make the list file disagree with the stored file.
            listCheckSum.Add(AppUtil.CalcCheckSum(bufSys));
            listVersion.Add(fileVer.GetSettingVersionOfSystemOfCfg());
            cfgs.Add("/CF/SYSTEM/CFGTMP/SYSTEM.CFG", bufSys);

            // Store the data logging
            for (int i = 0; i < 64; i++)
            {
                // Empty slots are skipped, but file numbers follow the slot index and not a
                // running count. If only slots 0 and 5 are set, LOG01.CFG and LOG06.CFG are
                // written, and each list gains two entries.
                if (null != sdata.LoggingSettingDataArray[i])
                {
                    byte[] bufLog = CSettingBinary.LoggingSettingDatatoBINForUnit(sdata.LoggingSettingDataArray[i], fileVer.GetSettingVersionOfLoggingOfCfg(i));
                    listCheckSum.Add(AppUtil.CalcCheckSum(bufLog));
                    listVersion.Add(fileVer.GetSettingVersionOfLoggingOfCfg(i));
                    // The D2 format pads the one-based number to two digits, so i = 0 gives
                    // LOG01.CFG and i = 63 gives LOG64.CFG.
                    cfgs.Add(string.Format("/CF/SYSTEM/CFGTMP/LOGGING/LOG{0:D2}.CFG", i + 1), bufLog);                    
                }
            }

            // Store the Ex.Event Logging
            for (int i = 0; i < 1; i++)
            {
                // The loop examines only slot 0, so at most one Ex.Event file, EXEVT01.CFG, is
                // produced.
                if (null != sdata.ExEventSettingDataArray[i])
                {
                    byte[] bufLog = CSettingBinary.ExEventSettingDatatoBINForUnit(sdata.ExEventSettingDataArray[i], fileVer.GetSettingVersionOfExEventOfCfg(i));
                    listCheckSum.Add(AppUtil.CalcCheckSum(bufLog));
                    listVersion.Add(fileVer.GetSettingVersionOfExEventOfCfg(i));
                    cfgs.Add(string.Format("/CF/SYSTEM/CFGTMP/EXEVENT/EXEVT{0:D2}.CFG", i + 1), bufLog);
                }
            }

            // Store a list of setting file name group 
            byte[] bufFil = cb.GetUnitSettingDataFileList(listCheckSum, listVersion, fileVer.GetSettingVersionOfAllOfCfg());
            // The list file carries its own checksum as two trailing bytes. The checksum is
            // computed over the list first, the array then grows by 2, and the BitConverter bytes
            // are copied in machine byte order. For example, 0x1234 is stored as 0x34, 0x12 on a
            // little-endian machine.
            UInt16 filChkSum = AppUtil.CalcCheckSum(bufFil);
            Array.Resize<byte>(ref bufFil, bufFil.Length + 2);
            byte[] buf = BitConverter.GetBytes(filChkSum);
            bufFil[bufFil.Length - 2] = buf[0];
            bufFil[bufFil.Length - 2 + 1] = buf[1];            
            cfgs.Add("/CF/SYSTEM/CFGTMP/FILES.LST", bufFil);

            // Store a project file
            byte[] bufProject = cb.ProjectFileDataCreater(fileVer);

            // The project file name depends on the overall DLP setting version. A version of 0 or
            // 1 is stored as PROJECT.DLP, and any higher version is stored as QD81DL96.DLP.
            if (fileVer.GetSettingVersionOfAllOfDlp() <= 1)
            {
                cfgs.Add("/CF/SYSTEM/CFGTMP/PROJECT.DLP", bufProject);
            }
            else
            {
                cfgs.Add("/CF/SYSTEM/CFGTMP/QD81DL96.DLP", bufProject);
            }
            return cfgs;
        }

        /// <summary>
        /// Create the initial directory.
        /// </summary>
        private void MakeDir()
        {
            // This stays false when the root listing is null or has no SYSTEM entry, which makes
            // the code below create /CF/SYSTEM.
            bool isSystemDirExist = false;
            UnitFileInfo[] uf = unitManageClient.GetFileList("/CF/", true);

            if (uf != null)
            {
                for (int i = 0; i < uf.Length; i++)
                {
                    if (uf[i].Name == "SYSTEM")
                    {
                        isSystemDirExist = true;
                        UnitFileInfo[] uf2 = unitManageClient.GetFileList("/CF/SYSTEM", true);

                        if (null != uf2)
                        {
                            for (int j = 0; j < uf2.Length; j++)
                            {
                                if (uf2[j].Name == "CFGTMP")
                                {
                                    // An existing CFGTMP is deleted together with its contents, so
                                    // no file from an earlier write remains beside the new set.
                                    unitManageClient.DeleteFile("/CF/SYSTEM/CFGTMP", true);
                                }
                            }
                        }
                    }
                }
            }

            if (!isSystemDirExist)
            {
                unitManageClient.MakeDir("/CF/SYSTEM", true);
            }

            // CFGTMP and its subfolders are created on every call, after any earlier CFGTMP was
            // removed above. RecipeCreate's LOGGING and EXEVENT paths depend on these folders
            // existing.
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP", true);
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP/LOGGING", true);
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP/EVENT", true);
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP/REPORT", true);
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP/XLS", true);
            unitManageClient.MakeDir("/CF/SYSTEM/CFGTMP/EXEVENT", true);
        }

        /// <summary>
        /// Get module version info
        /// </summary>
        /// <returns>res</returns>
        private HSDLCommunicationResult GetUnitVersion(out uint version)
        {
            // The out value starts at 1, so a caller sees 1 whenever the method returns before
            // reading a version, including on error returns.
            version = 1;

            try
            {
                byte[] buf = new byte[8192];
                byte[] outBuf = new byte[8192];

                // Product information obtain request 
                int outRecvCount = 0;
                unitManageClient.ExecRequest(2305,
                                             buf,
                                             buf.Length,
                                             outBuf,
                                             out outRecvCount);

                // A reply shorter than 46 bytes (a 2-byte end code, 40 skipped bytes and a 4-byte
                // version) cannot hold the version. It is reported as OK with version 1, not as an
                // error.
                if (46 > outRecvCount)
                {
                    version = 1;
                    return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
                }

                // Response data reading
                using (MemoryStream memstrm = new MemoryStream(outBuf))
                using (BinaryReader reader = new BinaryReader(memstrm))
                {
                    // End code
                    ushort compCode = reader.ReadUInt16();
                    switch (compCode)
                    {
                        case 0: // Normal end
                            // This skips the 4-byte length field, the 32-byte product string read
                            // by GetOnlineDiagnosticsProductInfo, and 4 further bytes, which
                            // places the reader on the version field.
                            reader.ReadBytes(40);
                            version = reader.ReadUInt32(); // Module version
                            break;
                        default:
                            return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ONLINE_REQUEST_ERROR);
                    }
                }

                // Normal return
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.OK);
            }
            catch (UnitManageClientException ce)
            {
                // Failures come back as results rather than exceptions. Callers compare ReturnCode
                // with 0 and pass a nonzero result on unchanged.
                return HSDLCommunicationUtil.GetUnitManageClientError(ce.ErrorCode);
            }
            catch (Exception)
            {
                return new HSDLCommunicationResult(HSDLCommunicationReturnCode.ERROR);
            }
        }
    }
}
