/*
 * Collects the conversion settings and hands them to the execution form. The settings are a type
 * chosen in the combo box, either a source folder or a ZIP file, an output CSV path and the
 * settlement option. The F1 and F5 buttons fill the path labels through dialogs, and these labels
 * are where the chosen paths are held. The F6 button checks the labels, writes them into static
 * fields of frmConvCsvExec and only then creates and shows that form modally. The folder and file
 * check boxes are kept opposite by their change handlers, and each handler passes exceptions to
 * csGlobalUty.subCmnErrMsgProc with this module name and the failing method's name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace VelraNo
{
	public partial class frmConvCsv : System.Windows.Forms.Form
	{
		#region 定義

		/// <summary>
		/// Module name passed as the first argument to the common error handler, so its reports
		/// identify this form.
		/// </summary>
		private const string mcMODULE_NAME = "frmConvCsv"; // このモジュール名

		#endregion

		public frmConvCsv()
		{
			InitializeComponent();
		}

		/// <summary>
		/// All starting values come from subFormClear, which replaces the text the designer puts in
		/// the path labels with empty strings.
		/// </summary>
		private void frmConvCsv_Load(object sender, EventArgs e)
		{
			try
			{
				// 画面項目初期値設定
				subFormClear();
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME,MethodInfo.GetCurrentMethod().Name,ex.Message.ToString());
			}
		}

		/// <summary>
		/// KeyPreview is on, so function keys reach this handler before the focused control. Each
		/// key calls the matching button's click handler only while that button is enabled, except
		/// F12, which closes the form unconditionally.
		/// </summary>
		private void frmConvCsv_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// [F1]ボタン押下
				if(this.tsbtnF01.Enabled)
				{
					if (e.KeyCode == Keys.F1) { tsbtnF01_Click(tsbtnF01,new EventArgs());}
				}
                // [F5]ボタン押下
                if (this.tsbtnF05.Enabled)
                {
                    if (e.KeyCode == Keys.F5) { tsbtnF05_Click(tsbtnF05, new EventArgs()); }
                }
                // [F6]ボタン押下
                if (this.tsbtnF06.Enabled)
                {
                    if (e.KeyCode == Keys.F6) { tsbtnF06_Click(tsbtnF06, new EventArgs()); }
                }
                // [F12]ボタン押下
                if (e.KeyCode == Keys.F12) { tsbtnF12_Click(tsbtnF12, new EventArgs()); }
            }
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME,MethodInfo.GetCurrentMethod().Name,ex.Message.ToString());
			}
		}

		#region コマンド

		/// <summary>
		/// Shows the ZIP file dialog or the folder dialog, depending on which source check box is
		/// set; because the two boxes exclude each other, only one branch runs. Choosing one source
		/// clears the other source label, and cancelling clears both, so after this handler at most
		/// one input path is shown.
		/// </summary>
		private void tsbtnF01_Click(object sender, EventArgs e)
		{
			try
			{
				// [F01]変換元指定
                if (chkFile.Checked)
                {
                    // ファイル指定ダイヤログを表示
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "ZIP ファイル（*.zip）|*.zip";
                    DialogResult dr = openFileDialog.ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // 指定ファイルをテキストボックスに表示する
                        lblInDirPath.Text = "";
                        lblInFilePath.Text = openFileDialog.FileName;
                    }
                    else
                    {
                        lblInDirPath.Text = "";
                        lblInFilePath.Text = "";
                    }
                    openFileDialog.Dispose();
                }
                if (chkDir.Checked)
                {
                    // フォルダを指定ダイアログを表示
                    folderBrowserDialog.Description = "フォルダを選択してください。";
                    folderBrowserDialog.ShowNewFolderButton = true;
                    DialogResult dr = folderBrowserDialog.ShowDialog();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        lblInDirPath.Text = folderBrowserDialog.SelectedPath;
                        lblInFilePath.Text = "";
                    }
                    else
                    {
                        lblInDirPath.Text = "";
                        lblInFilePath.Text = "";
                    }
                    folderBrowserDialog.Dispose();
                }
            }
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME,MethodInfo.GetCurrentMethod().Name,ex.Message.ToString());
			}
		}
        /// <summary>
        /// Lets the user pick the output CSV path. Cancelling clears the label, and F6 then refuses
        /// to run until a path is chosen again.
        /// </summary>
        private void tsbtnF05_Click(object sender, EventArgs e)
        {
            try
            {
                // ファイル指定ダイヤログを表示
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "";
                saveFileDialog.Filter = "CSVファイル（*.csv）|*.csv|すべてのファイル（*.*）|*.*";
                DialogResult dr = saveFileDialog.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // 指定ファイルをテキストボックスに表示する
                    lblOutFilePath.Text = saveFileDialog.FileName;
                }
                else
                {
                    lblOutFilePath.Text = "";
                }
                saveFileDialog.Dispose();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// Checks the source for whichever mode is set, then the output path, and stops with a
        /// warning at the first problem. For the output path only emptiness is checked, not whether
        /// the file exists. After the user confirms, the settings are assigned to static fields of
        /// frmConvCsvExec before its instance is created, and ShowDialog blocks until that form
        /// closes.
        /// </summary>
        private void tsbtnF06_Click(object sender, EventArgs e)
        {
            // Reused in turn for the source path check and then the output path check.
            string sFilePath = string.Empty;
            try
            {
                // 変換元の存在チェック
                if (chkDir.Checked)
                {
                    sFilePath = lblInDirPath.Text;
                    if (string.IsNullOrEmpty(sFilePath))
                    {
                        MessageBox.Show("読込フォルダが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Folder mode requires an existing directory; file mode below requires an
                    // existing file.
                    if (Directory.Exists(sFilePath) == false)
                    {
                        MessageBox.Show("読込みフォルダが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (chkFile.Checked)
                {
                    sFilePath = lblInFilePath.Text;
                    if (string.IsNullOrEmpty(sFilePath))
                    {
                        MessageBox.Show("読込ファイルが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (File.Exists(sFilePath) == false)
                    {
                        MessageBox.Show("読込みファイルが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // 出力格納ファイルの存在チェックチェック
                sFilePath = lblOutFilePath.Text;
                if (string.IsNullOrEmpty(sFilePath))
                {
                    MessageBox.Show("出力ファイルが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Cancelling the confirmation returns without touching any frmConvCsvExec field.
                if (MessageBox.Show("CSV変換を行いますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    // The selected value comes from the list filled by
                    // csGlobalUty.subInitComboRaldanixSyubetu. An exception here goes to the catch
                    // block, and the execution form is not opened.
                    frmConvCsvExec.gstrRaldanixSyubetu = this.cmbRaldanixSyubetu.SelectedValue.ToString();
                    frmConvCsvExec.gstrInDirPath = lblInDirPath.Text;
                    frmConvCsvExec.gstrInFilePath = lblInFilePath.Text;
                    frmConvCsvExec.gstrOutFilePath = lblOutFilePath.Text;
                    if (this.chkKessaiOpt.Checked)
                    {
                        frmConvCsvExec.gblnKessaiOpt = true;
                    }
                    else
                    {
                        frmConvCsvExec.gblnKessaiOpt = false;
                    }
                    // gblnZip mirrors the source mode: true for a ZIP file, false for a folder.
                    if (this.chkFile.Checked)
                    {
                        frmConvCsvExec.gblnZip = true;
                    }
                    else
                    {
                        frmConvCsvExec.gblnZip = false;
                    }
                    frmConvCsvExec frm = new frmConvCsvExec();

                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }
        /// <summary>
        /// The form has no control box, so the title bar offers no close button, and this handler
        /// is what closes it.
        /// </summary>
        private void tsbtnF12_Click(object sender, EventArgs e)
		{
			try
			{
				// [F12]終了
                // 画面を閉じる
                this.Close();
            }
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME,MethodInfo.GetCurrentMethod().Name,ex.Message.ToString());
			}

		}
        #endregion

        #region サブルーチン

        // 画面項目初期値設定
        private void subFormClear()
        {
            // Fills the type combo, clears all three path labels and makes folder mode the default
            // source.
            try
            {
                //================================
                // 条件設定での初期化処理
                //================================
                csGlobalUty.subInitComboRaldanixSyubetu(this.cmbRaldanixSyubetu);
                this.lblInDirPath.Text = "";
                this.lblInFilePath.Text = "";
                this.lblOutFilePath.Text = "";
                this.chkDir.Checked = true;
                // Called directly so chkFile is cleared even when the assignment above raised no
                // CheckedChanged event, as happens when chkDir was already checked.
                chkDir_CheckedChanged(this.chkDir, new EventArgs());
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }
        /// <summary>
        /// Keeps the two source boxes opposite. Setting chkFile here raises chkFile_CheckedChanged,
        /// which assigns chkDir the value it already has. CheckedChanged fires only on a real
        /// change, so the pair settles after one round. Example: checking chkDir sets chkFile to
        /// false, and chkFile's handler then sets chkDir to true, which is unchanged.
        /// </summary>
        private void chkDir_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDir.Checked)
                {
                    chkFile.Checked = false;
                }
                else
                {
                    chkFile.Checked = true;
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// Mirror of chkDir_CheckedChanged: unchecking chkFile checks chkDir again, so one source
        /// mode stays selected.
        /// </summary>
        private void chkFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkFile.Checked)
                {
                    chkDir.Checked = false;
                }
                else
                {
                    chkDir.Checked = true;
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }
        #endregion
    }
}
