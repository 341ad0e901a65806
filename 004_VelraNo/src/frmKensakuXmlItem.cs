/*
 * Shows a read-only list of XML item rows and passes the chosen row back to the caller through
 * public static fields. The caller sets gstrRaldanixSyubetu and opens the form. On Load,
 * subdgViewInit binds the grid to the matching table in csGlobalUty.gRaldanixItemDSet, and the row
 * count is written to lblCount. The F9 key, the F9 toolbar button or a double-click copies the
 * current row into the static fields, sets gblnResult to true and closes the form. F12 sets
 * gblnResult to false and closes. Each handler passes exceptions to csGlobalUty.subCmnErrMsgProc
 * instead of rethrowing them.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Data ;			//DB接続用

namespace VelraNo {
    public partial class frmKensakuXmlItem : Form {
        /// <summary>
        /// モジュール名称(エラーメッセージ出力用)の定義
        /// <history>
        /// <para>作成日：2014/10/29</para>
        /// </history>
        /// </summary>
        private const string mcMODULE_NAME = "frmKensakuXmlItem";
        //******************************************************************************
        //  抽出条件(帳票種別) 
        //******************************************************************************
        public static string gstrRaldanixSyubetu = "";
        //******************************************************************************
        //  結果(ＯＫ／中止)
        //******************************************************************************
        public static bool gblnResult = false;
        //******************************************************************************
        //  GridRow値(選択ＮＯ)
        //******************************************************************************
        public static string gstrNo = "";
        //******************************************************************************
        //  GridRow値(選択セクションコード)
        //******************************************************************************
        public static string gstrXmlSecCode = "";
        //******************************************************************************
        //  GridRow値(選択項目コード)
        //******************************************************************************
        public static string gstrXmlItemCode = "";
        //******************************************************************************
        //  GridRow値(選択XML項目名)
        //******************************************************************************
        public static string gstrXmlName = "";
        //******************************************************************************
        //  GridRow値(選択CSV項目名)
        //******************************************************************************
        public static string gstrCsvItemName = "";
        //******************************************************************************
        //  GridRow値(選択属性)
        //******************************************************************************
        public static string gstrAttribute = "";
        //******************************************************************************
        //  GridRow値(選択ノード)
        //******************************************************************************
        public static string gstrElement = "";
        //******************************************************************************
        //  GridRow値(選択繰返し)
        //******************************************************************************
        public static string gstrRepeat = "";

        /// <summary>
        /// Only the designer controls are built here. Grid data is bound later, in the Load
        /// handler, so the static category field only has to be set before the form is shown.
        /// </summary>
        public frmKensakuXmlItem() {
            InitializeComponent();
        }

        //**************************************************************************************
        //  処 理 概 要：ファンクションキーイベント処理を行う
        //
        //  戻   り   値：なし
        //  引   き   数：sender
        //                e
        //**************************************************************************************
        private void frmKensakuXmlItem_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is true in the designer, so this handler receives F9 and F12 even while
            // the grid has focus. F9 is handled only while tsbtnF09 is enabled.
            try {
                // Ｆ９：確定
                if (tsbtnF09.Enabled == true) {
                    if (e.KeyCode == Keys.F9) {
                        // Calling the click handler directly sends the key, the button and a
                        // double-click through the same confirm path.
                        tsbtnF09_Click(tsbtnF09, new EventArgs());
                    }
                }

                // Ｆ１２：閉じる
                if (e.KeyCode == Keys.F12) {
                    // F12 does not check tsbtnF12.Enabled, so this key closes the form regardless
                    // of the button's state.
                    tsbtnF12_Click(tsbtnF12, new EventArgs());
                }
            }
            catch (System.Exception ex) {
                // ログ出力
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmKensakuXmlItem_KeyDown", ex.Message.ToString());
            }
        }

        //**************************************************************************************
        //  処 理 概 要：フォームロードイベント処理を行う
        //
        //  戻   り   値：なし
        //  引   き   数：sender
        //                e
        //**************************************************************************************
        private void frmKensakuXmlItem_Load(object sender, EventArgs e) {
            // Passed by ref and left at 0 whenever subdgViewInit fails or the category matches no
            // case. For example, if RaldanixItemTbl_21 holds 12 rows and the category is "21", the
            // label becomes "抽出件数：12件".
            double dblCnt = 0;
            try {
                //  グリッドビュー初期出力
                subdgViewInit(ref dblCnt);

                if (dblCnt < 0) {
                    System.Windows.Forms.MessageBox.Show("マスタデータが存在しません！",
                              "BinLinerManager",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation);
                    this.Cursor = Cursors.Default;
                    // 抽出件数
                    lblCount.Text = "表示件数：";
                    return;
                }

                // 抽出件数
                lblCount.Text = "抽出件数：" + dblCnt.ToString() + "件";
            }
            catch (System.Exception ex) {
                //**********************
				//  ログ出力
                //**********************
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmKensakuXmlItem_Load", ex.Message.ToString());
            }
        }

        //**************************************************************************************
        //  処 理 概 要：Ｆ09：確定ボタンイベント処理を行う
        //
        //  戻   り   値：なし
        //  引   き   数：sender
        //                e
        //**************************************************************************************
        private void tsbtnF09_Click(object sender, EventArgs e) {
            // Any exception lands in the catch, for example CurrentCell being null because the
            // grid has no rows. The form then stays open and gblnResult keeps its earlier value,
            // but fields assigned before the failing step keep their new values.
            try {
                DataGridViewCell cellValue;

                // 行を取得
                int intRow = this.dgView.CurrentCell.RowIndex;

                // ＮＯ
                cellValue = this.dgView["CSV_NO", intRow] as DataGridViewCell;
                // A bound DBNull cell turns into an empty string through ToString, while a null
                // Value throws and stops the copy at this column.
                gstrNo = cellValue.Value.ToString();

                // セクションコード
                cellValue = this.dgView["CSV_XMLSECCODE", intRow] as DataGridViewCell;
                gstrXmlSecCode = cellValue.Value.ToString();

                // 項目コード
                cellValue = this.dgView["CSV_XMLITEMCODE", intRow] as DataGridViewCell;
                gstrXmlItemCode = cellValue.Value.ToString();

                // XML名称
                cellValue = this.dgView["CSV_XMLNAME", intRow] as DataGridViewCell;
                gstrXmlName = cellValue.Value.ToString();

                // CSV項目名
                cellValue = this.dgView["CSV_XMLNAME", intRow] as DataGridViewCell;
                gstrCsvItemName = cellValue.Value.ToString();

                // 属性
                cellValue = this.dgView["CSV_ATTRIBUTE", intRow] as DataGridViewCell;
                // The attribute, node and repeat columns are hidden (Visible = false) but still
                // bound through DataPropertyName, so their cells can be read here like the visible
                // ones.
                gstrAttribute = cellValue.Value.ToString();

                // ノード
                cellValue = this.dgView["CSV_ELEMENT", intRow] as DataGridViewCell;
                gstrElement = cellValue.Value.ToString();

                // 繰返し
                cellValue = this.dgView["CSV_REPEAT", intRow] as DataGridViewCell;
                gstrRepeat = cellValue.Value.ToString();

                // 結果
                gblnResult = true;

                // 閉じる
                Close();

            }
            catch (System.Exception ex) {
                // Logging instead of rethrowing keeps the dialog open after a failed confirm, so
                // the user can pick again or close with F12.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF09_Click", ex.Message.ToString());
            }
        }

        //**************************************************************************************
        //  処 理 概 要：Ｆ12：閉じるボタンイベント処理を行う
        //
        //  戻   り   値：なし
        //  引   き   数：sender
        //                e
        //**************************************************************************************
        private void tsbtnF12_Click(object sender, EventArgs e) {
            try {
                // gblnResult is static and outlives each dialog, so it is cleared here to keep a
                // true value from an earlier selection from being read as this dialog's result.
                gblnResult = false;
                Close();
            }
            catch (System.Exception ex) {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF12_Click", ex.Message.ToString());
            }
        }

        //**************************************************************************************
        //  処 理 概 要：グリッドビュー初期出力を行う
        //
        //  戻   り   値：なし
        //  引   き   数：rdblCnt
        //**************************************************************************************
        private void subdgViewInit(ref double rdblCnt) {
            //**********************
            //  初期値設定
            //**********************
            double dblCnt = 0;

            // Each case binds the grid to the DefaultView of one named table and takes that
            // table's Rows.Count. For example, "24" binds RaldanixItemTbl_24. If the named table
            // is absent, Tables[name] gives null, the next access throws, and the catch logs it
            // with rdblCnt still 0.
            try {
                // The caller must set gstrRaldanixSyubetu before showing the dialog. Only "21", "22",
                // "23", "24" and "30" bind a table; any other value leaves the grid unbound and
                // the count at 0.
                switch (gstrRaldanixSyubetu) {
                    // "21", "22", "23", "24" and "30" follow the same pattern and differ only in
                    // the table suffix, which matches the category string.
                    case "21": {
                            // 非成果物表紙
                            dgView.DataSource = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_21"].DefaultView;
                            dblCnt = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_21"].Rows.Count;
                            break;
                        }
                    case "22": {
                            // 非成果物フリー
                            dgView.DataSource = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_22"].DefaultView;
                            dblCnt = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_22"].Rows.Count;
                            break;
                        }
                    case "23": {
                            // MKD用データ
                            dgView.DataSource = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_23"].DefaultView;
                            dblCnt = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_23"].Rows.Count;
                            break;
                        }
                    case "24": {
                            // PQ納入依頼書
                            dgView.DataSource = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_24"].DefaultView;
                            dblCnt = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_24"].Rows.Count;
                            break;
                        }
                    case "30": {
                            // 成果物
                            dgView.DataSource = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_30"].DefaultView;
                            dblCnt = csGlobalUty.gRaldanixItemDSet.Tables["RaldanixItemTbl_30"].Rows.Count;
                            break;
                        }
                    // For an unmatched category the grid's DataSource is not touched, so the grid
                    // keeps whatever the designer left, with no bound rows.
                    default: {
                            break;
                        }
                }
                // The count reaches the caller only after the switch finishes, so a failure inside
                // a case leaves the caller's variable unchanged.
                rdblCnt = dblCnt;
            }
            catch (System.Exception ex) {
                // Exceptions are logged here rather than rethrown, so the Load handler still runs
                // its count and label steps after a failed bind.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subdgViewInit", ex.Message.ToString());
            }
        }

        //**************************************************************************************
        //  処 理 概 要：色分け処理を行う
        //
        //  戻   り   値：なし
        //  引   き   数：sender
        //                e
        //**************************************************************************************
        private void dgView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // The event arguments are ignored. On each raised formatting event, the handler walks
            // every grid row and sets the text colour of four visible columns, based on the hidden
            // attribute value.
            try {
                int i;
                DataGridViewCell cellValue;

                // With zero rows the loop body never runs, so an empty or unbound grid gets no
                // colour changes.
                for (i = 0; i < dgView.RowCount; i++) {
                    //属性
                    cellValue = this.dgView["CSV_ATTRIBUTE", i] as DataGridViewCell;
                    // 属性の値により文字色を変える(1:赤 2:青 3:黒)
                    if (cellValue.Value != null) {
                        // For example, attribute "2" turns the NO, section code, XML code and XML
                        // name cells blue. The cell Style overrides the column's default white
                        // text, which still shows for any other attribute value.
                        switch (cellValue.Value.ToString()) {
                            // Attribute "1" gives red text on the four visible columns of that
                            // row.
                            case "1": {
                                    // NO
                                    cellValue = this.dgView["CSV_NO", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Red;
                                    // セクションコード
                                    cellValue = this.dgView["CSV_XMLSECCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Red;
                                    // XMLコード
                                    cellValue = this.dgView["CSV_XMLITEMCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Red;
                                    // XML名称
                                    cellValue = this.dgView["CSV_XMLNAME", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Red;
                                    break;
                                }
                            case "2": {
                                    // NO
                                    cellValue = this.dgView["CSV_NO", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Blue;
                                    // セクションコード
                                    cellValue = this.dgView["CSV_XMLSECCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Blue;
                                    // XMLコード
                                    cellValue = this.dgView["CSV_XMLITEMCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Blue;
                                    // XML名称
                                    cellValue = this.dgView["CSV_XMLNAME", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Blue;
                                    break;
                                }
                            // "3" sets black explicitly, unlike the default case, which leaves the
                            // column's white text in place.
                            case "3": {
                                    // NO
                                    cellValue = this.dgView["CSV_NO", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Black;
                                    // セクションコード
                                    cellValue = this.dgView["CSV_XMLSECCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Black;
                                    // XMLコード
                                    cellValue = this.dgView["CSV_XMLITEMCODE", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Black;
                                    // XML名称
                                    cellValue = this.dgView["CSV_XMLNAME", i] as DataGridViewCell;
                                    cellValue.Style.ForeColor = System.Drawing.Color.Black;
                                    break;
                                }
                            // Values other than "1", "2" and "3" change nothing, so earlier
                            // colours on that cell remain.
                            default: {
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex) {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "dgView_CellFormatting", ex.Message.ToString());
            }
        }

        /// <summary>
        /// A double-click confirms the row that holds the current cell, through the same handler as
        /// F9, so the static fields and gblnResult are set exactly as a button click would set
        /// them.
        /// </summary>
        private void dgView_DoubleClick(object sender, EventArgs e) {
            try {
                // 確定
                tsbtnF09_Click(tsbtnF09, new EventArgs());
            }
            catch (Exception ex) {
                // The confirm handler catches its own exceptions, so an error while reading the
                // row is logged under tsbtnF09_Click rather than under this handler's name.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "dgView_DoubleClick", ex.Message.ToString());
            }
        }
    }
}
