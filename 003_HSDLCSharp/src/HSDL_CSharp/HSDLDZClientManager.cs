namespace GalleRex.QD81DL96.HSDLLabel
{
    public unsafe class CHSDLDZClientManager
    {
        private CDZClientManager* m_lpdzClientManager;
        private CDZClient* m_lpdzClient;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHSDLDZClientManager()
        {
        }
    }
}
