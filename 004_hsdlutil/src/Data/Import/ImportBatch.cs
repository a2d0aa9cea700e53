/*
 * Records one import mapping: the source setting type, the index of the item in the source, and
 * the index it maps to in the destination. All three values are fixed in the constructor and
 * exposed only through getters. This makes an entry safe to sort and to share between the filtered
 * lists that ImportBatchListData returns. The -1 and None field initialisers are always replaced,
 * because the only constructor assigns every field. ImportBatchSorter orders entries by
 * SettingTypeOfSource and then IndexOfSource. ImportBatchListData looks an entry up by
 * IndexOfDestination to return its IndexOfSource.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>ݒ񖾍\Nx</summary>
    /// <remarks>
    /// @version 1.0
    /// @since 1.0
    /// </remarks>  
    public class ImportBatch
    {
        /// <summary>擾̏gCfbNX</summary>
        private int indexOfSource = -1;

        /// <summary>o͐̏gCfbNX</summary>
        private int indexOfDestination = -1;

        /// <summary>烊\[X̏g^</summary>
        private SettingTypeOfImport settingTypeOfSource = SettingTypeOfImport.None;

        /// <summary>烊\[X̏g^擾</summary>
        /// <returns>烊\[X̏g^</returns>
        public SettingTypeOfImport SettingTypeOfSource
        {
            get
            {
                return this.settingTypeOfSource;
            }
        }

        /// <summary>o͐̏gCfbNX</summary>
        /// <returns>o͐̏gCfbNX</returns>
        public int IndexOfSource
        {
            get
            {
                return this.indexOfSource;
            }
        }

        /// <summary>Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNX-1</summary>
        /// <returns>Cfbruꏊ0`Cfbފ̃jCfbNXBȏꍇ́CΉȂoCfbNX-1</returns>
        public int IndexOfDestination
        {
            get
            {
                return this.indexOfDestination;
            }
        }

        /// <summary>ݒNX</summary>
        /// <param name="_settingTypeOfSource">烊\[X̏g^</param>
        /// <param name="_indexOfSource">擾̏gCfbNX</param>
        /// <param name="_indexOfDestination">o͐̏gCfbNX</param>
        public ImportBatch(
              SettingTypeOfImport _settingTypeOfSource
            , int _indexOfSource
            , int _indexOfDestination
        )
        {
            // Stored unchecked; a caller may pass -1 or any other value, and lookups compare
            // against it as given.
            this.settingTypeOfSource = _settingTypeOfSource;
            this.indexOfSource = _indexOfSource;
            this.indexOfDestination = _indexOfDestination;
        }

    }

}
