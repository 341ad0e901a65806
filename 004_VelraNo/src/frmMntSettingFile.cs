/*
 * Resets the VelraNoDefs settings folder under the user's ApplicationData to its installed state.
 * F6, by button or key, builds the folder path, asks for confirmation, deletes the folder
 * recursively and then calls csGlobalUty.subReMoveDefsDir; F12 closes the form. KeyDown forwards
 * function keys to the button handlers and relies on KeyPreview, set in the designer, so the form
 * sees keys before its controls. Every handler sends exceptions to csGlobalUty.subCmnErrMsgProc
 * with the module and method name.
 */
using System;
using System.Windows.Forms;

namespace VelraNo
{
    //---------------------------------
    // 定義ファイル(frmMntSettingFile)
    //---------------------------------
    public partial class frmMntSettingFile : Form
    {
        // モジュール名
        private const string mcMODULE_NAME = "frmMntSettingFile";

        // コンストラクタ
        public frmMntSettingFile()
        {
            InitializeComponent();
        }

        // フォームロードイベント
        private void frmMntSettingFile_Load(object sender, EventArgs e)
        {
            // This handler is attached to both the Load and Click events; with an empty try block
            // it does no work in either case.
            try
            {
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmMntSettingFile_Load",
                    ex.Message.ToString());
            }
        }

        // フォーム、KeyダウンEventProcedure
        private void frmMntSettingFile_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreviwe = True　ツールバーのボタン使用可

                // F6
                if (tsbtnF06.Enabled)
                {
                    // F6 is forwarded only while its button is enabled, so disabling tsbtnF06 also
                    // disables the shortcut.
                    if (e.KeyCode == Keys.F6)
                    {
                        this.tsbtnF06_Click(this.tsbtnF06, new System.EventArgs());
                    }
                }

                // F12
                if (e.KeyCode == Keys.F12)
                {
                    // F12 is forwarded whatever the button's enabled state.
                    this.tsbtnF12_Click(this.tsbtnF12, new System.EventArgs());
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmMntSettingFile_KeyDown",
                                            ex.Message.ToString());
            }
        }

        //F6:実行
        private void tsbtnF06_Click(object sender, System.EventArgs e)
        {
            string DefsFileDir ="";

            try
            {
                // ApplicationData may or may not end in a backslash, so the separator is added
                // only when it is missing, keeping a single backslash before VelraNoDefs.
                if (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).EndsWith("\\"))
                {
                    DefsFileDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                + "VelraNoDefs";
                }
                else
                {
                    DefsFileDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) 
                                + "\\VelraNoDefs";
                }

                // If the folder does not exist, nothing happens and no message is shown.
                if (System.IO.Directory.Exists(DefsFileDir))
                {
                    if (MessageBox.Show(DefsFileDir + "\r\nをインストール状態に戻しますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // The recursive delete removes the folder with every file and subfolder;
                        // if it throws, subReMoveDefsDir and the completion message are skipped
                        // and control goes to the catch.
                        System.IO.Directory.Delete(DefsFileDir, true);
                        csGlobalUty.subReMoveDefsDir();
                        MessageBox.Show("処理が終了しました。システムを再起動して下さい！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF06_Click",
                                        ex.Message.ToString());
            }
        }

        //F12:閉じる
        private void tsbtnF12_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF12_Click",
                                           ex.Message.ToString());
            }
        }
    }
}
