namespace VelraNo
{
    /// <summary>
    /// 値変換マスタ設定画面（XML→CSV 用）。処理は frmConvXmlMntSub と同じで、
    /// RaldanixCsvDefs\RaldanixCsvValueConvert_種別.xml を編集する。
    /// </summary>
    public class frmConvCsvMntSub : frmConvXmlMntSub
    {
        public frmConvCsvMntSub() : base("RaldanixCsvDefs", "RaldanixCsvValueConvert_", false)
        {
        }
    }
}
