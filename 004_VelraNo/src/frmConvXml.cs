/*
 * CSV-to-XML conversion front end. Load fills the four lookup combos through csGlobalUty and
 * builds a 0–9 send-count list. F1 and F5 put the chosen CSV file and output folder into two
 * labels. F6 checks both paths and every selection, then copies them, with the five check boxes,
 * into static fields of frmConvXmlExec and opens it modally. The two labels are the only state the
 * handlers share; cancelling either picker blanks its label, which F6 then rejects. Each handler
 * catches its own exceptions and passes the module name, method name and message to
 * csGlobalUty.subCmnErrMsgProc.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace VelraNo
{
	/// <summary>
	/// CSV → XML 変換画面（F1 変換元CSV、F5 出力先フォルダ、F6 変換実行、F12 終了）
	/// </summary>
	public partial class frmConvXml : System.Windows.Forms.Form
	{
		#region 定義
		/// <summary>
		/// Passed as the first argument to csGlobalUty.subCmnErrMsgProc so error messages identify
		/// this form.
		/// </summary>
		private const string mcMODULE_NAME = "frmConvXml"; // このモジュール名
		#endregion

		public frmConvXml()
		{
			InitializeComponent();
		}

		/// <summary>
		/// subFormClear has its own catch, so this outer handler only sees errors raised by the
		/// call itself.
		/// </summary>
		private void frmConvXml_Load(object sender, EventArgs e)
		{
			try
			{
				// 画面項目初期値設定
				subFormClear();
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}

		/// <summary>
		/// KeyPreview is set on the form, so these keys arrive here even while a combo box has
		/// focus; F1, F5 and F6 act only while their toolbar button is enabled, but F12 is not
		/// checked.
		/// </summary>
		private void frmConvXml_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// [F1]ボタン押下
				if (this.tsbtnF01.Enabled)
				{
					if (e.KeyCode == Keys.F1) { tsbtnF01_Click(tsbtnF01, new EventArgs()); }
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
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}

		#region コマンド
		private void tsbtnF01_Click(object sender, EventArgs e)
		{
			try
			{
				// [F01]変換元CSVファイル指定
				openFileDialog.CheckFileExists = true;
				openFileDialog.RestoreDirectory = true;
				// Cleared so the dialog does not preselect the previously chosen file.
				openFileDialog.FileName = "";
				openFileDialog.Filter = "CSVファイル（*.csv）|*.csv|すべてのファイル（*.*）|*.*";
				DialogResult dr = openFileDialog.ShowDialog();
				// Any result other than OK clears the path, so after a cancelled pick F6 refuses
				// to run.
				if (dr == System.Windows.Forms.DialogResult.OK)
				{
					lblInFilePath.Text = openFileDialog.FileName;
				}
				else
				{
					lblInFilePath.Text = "";
				}
				openFileDialog.Dispose();
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}

		private void tsbtnF05_Click(object sender, EventArgs e)
		{
			try
			{
				// [F05]出力先フォルダ指定（アーカイブの出力先は既存のフォルダ）
				folderBrowserDialog.Description = "出力先フォルダを選択してください。";
				folderBrowserDialog.ShowNewFolderButton = true;
				DialogResult dr = folderBrowserDialog.ShowDialog();
				// As with F1, cancelling blanks the folder label instead of keeping the earlier
				// choice.
				if (dr == System.Windows.Forms.DialogResult.OK)
				{
					lblOutFilePath.Text = folderBrowserDialog.SelectedPath;
				}
				else
				{
					lblOutFilePath.Text = "";
				}
				folderBrowserDialog.Dispose();
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}

		/// <summary>
		/// The checks run in a fixed order and stop at the first failure with a warning, so at most
		/// one message appears per press; file and folder existence are tested here at click time,
		/// not when they were picked.
		/// </summary>
		private void tsbtnF06_Click(object sender, EventArgs e)
		{
			try
			{
				// 変換元の存在チェック
				if (string.IsNullOrEmpty(lblInFilePath.Text))
				{
					MessageBox.Show("読込ファイルが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (File.Exists(lblInFilePath.Text) == false)
				{
					MessageBox.Show("読込みファイルが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// 出力先フォルダの存在チェック
				if (string.IsNullOrEmpty(lblOutFilePath.Text))
				{
					MessageBox.Show("出力フォルダが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (Directory.Exists(lblOutFilePath.Text) == false)
				{
					MessageBox.Show("出力フォルダが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// 各選択項目のチェック
				if (this.cmbRaldanixSyubetu.SelectedValue == null)
				{
					MessageBox.Show("種別が選択されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (this.cmbKoukanSyubetu.SelectedValue == null)
				{
					MessageBox.Show("交換種別が選択されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (this.cmbToKikan.SelectedValue == null)
				{
					MessageBox.Show("提出先が選択されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (this.cmbFromKikan.SelectedValue == null)
				{
					MessageBox.Show("提出元が選択されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The send-count combo holds plain strings with no value binding, so SelectedItem
				// is tested instead of SelectedValue.
				if (this.cmbSousinCount.SelectedItem == null)
				{
					MessageBox.Show("送信回数が選択されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Nothing is passed on or opened unless the user answers OK.
				if (MessageBox.Show("XML変換を行いますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
				{
					// All static fields are assigned before frmConvXmlExec is constructed, so they
					// are already in place when it is created and shown.
					frmConvXmlExec.gstrRaldanixSyubetu = this.cmbRaldanixSyubetu.SelectedValue.ToString();
					frmConvXmlExec.gstrInFilePath = lblInFilePath.Text;
					frmConvXmlExec.gstrOutFilePath = lblOutFilePath.Text;
					frmConvXmlExec.gsrtKoukanSyubetu = this.cmbKoukanSyubetu.SelectedValue.ToString();
					frmConvXmlExec.gstrToKikan = this.cmbToKikan.SelectedValue.ToString();
					frmConvXmlExec.gstrFromKikan = this.cmbFromKikan.SelectedValue.ToString();
					// For example, leaving the default first entry passes the string "0".
					frmConvXmlExec.gstrSousinCount = this.cmbSousinCount.SelectedItem.ToString();
					frmConvXmlExec.gblnIryou = this.chkIryou.Checked;
					frmConvXmlExec.gblnHoken = this.chkHoken.Checked;
					frmConvXmlExec.gblnDaikou = this.chkDaikou.Checked;
					frmConvXmlExec.gblnItemCheck = this.chkItemCheck.Checked;
					frmConvXmlExec.gblnKessaiOpt = this.chkKessaiOpt.Checked;
					frmConvXmlExec frm = new frmConvXmlExec();
					// ShowDialog blocks this form until the conversion window closes.
					frm.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}

		private void tsbtnF12_Click(object sender, EventArgs e)
		{
			try
			{
				// [F12]終了
				this.Close();
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}
		#endregion

		#region サブルーチン
		// 画面項目初期値設定
		private void subFormClear()
		{
			try
			{
				csGlobalUty.subInitComboRaldanixSyubetu(this.cmbRaldanixSyubetu);
				csGlobalUty.subInitComboKoukanSyubetu(this.cmbKoukanSyubetu);
				csGlobalUty.subInitComboToKikan(this.cmbToKikan);
				csGlobalUty.subInitComboFromKikan(this.cmbFromKikan);
				// Items are cleared before refilling, so a repeated call does not duplicate the
				// list.
				this.cmbSousinCount.Items.Clear();
				// Adds ten entries, "0" to "9"; selecting index 0 afterwards means the send-count
				// check in F6 passes without user action.
				for (int i = 0; i <= 9; i++)
				{
					this.cmbSousinCount.Items.Add(i.ToString());
				}
				this.cmbSousinCount.SelectedIndex = 0;
				this.lblInFilePath.Text = "";
				this.lblOutFilePath.Text = "";
				// Restores the checked default that the designer also sets for this box.
				this.chkKessaiOpt.Checked = true;
			}
			catch (Exception ex)
			{
				csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
			}
		}
		#endregion
	}
}
