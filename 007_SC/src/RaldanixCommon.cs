namespace SC
{
    /// <summary>
    /// 指導基本処理クラス
    /// </summary>
    public class RaldanixCommon
    {
        #region 初期処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RaldanixCommon()
        {
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RaldanixCommon()
        {
            // Dispose runs again here after any explicit call, so it must stay safe to call more
            // than once.
            Dispose();
        }
        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region 初期処理
        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="args">アプリケーション指導時コマンドライン引数</param>
        /// <returns>処理コード文字</returns>
        public string Init(string[] args, XC.XXCommon XXComn)
        {
            // Stays empty when setup succeeds; any non-empty return is error text.
            string sRt = "";            //  戻り値

            //  共通設定処理
            if (!SC_SettingRead())
            {
                // Returns the message rather than throwing, so the caller decides how to report
                // it.
                return "SC_Setting処理時エラー。";
            }

            return sRt;
        }
        #endregion

        #region SC共通設定ファイル読み込み
        /// <summary>
        /// SC共通設定ファイル読み込み
        /// </summary>
        /// <returns></returns>
        public bool SC_SettingRead()
        {
            return true;
        }
        #endregion
    }
}
