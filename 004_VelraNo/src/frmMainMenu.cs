/*
 * Hosts the tool's main MDI window: a left-docked silver button panel opens one child screen at a
 * time in the client area, and a status strip shows the version and a live clock. On load it shows
 * a splash screen with a progress bar while it runs startup steps on csGlobalUty and csGlobalAuth.
 * It then opens the authentication form if the auth flag is false, and finally starts the clock
 * timer. Each menu handler closes every open MDI child, opens its own screen maximized and
 * borderless, and highlights only its own button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelraNo
{
    public partial class frmMainMenu : Form
    {
        /// <summary>
        /// Passed with the method name to csGlobalUty.subCmnErrMsgProc so each reported error names
        /// the form and handler it came from.
        /// </summary>
        private const string mcMODULE_NAME = "frmMainMenu";

        public frmMainMenu()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because MenuStrip is null until the designer code
            // creates it.
            MenuStrip.Renderer = new ToolStripProfessionalRenderer(new FkmCustomCtl.StripRenderer.mainFormRenderer());
        }

        /// <summary>
        /// メインフォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            // If any startup step throws, the later steps are skipped and only the message goes to
            // subCmnErrMsgProc. That includes enabling tmrClock, so the clock label then keeps its
            // designer text.
            try
            {
                //スプラッシュフォームをロードして最前列に表示
                SplashScreen frmSplashScreen = new SplashScreen();
                frmSplashScreen.Show();
                // Forces the splash to paint now: the steps below run on the UI thread, so without
                // this it could stay blank until Load returns.
                frmSplashScreen.Refresh();

                //プログレスバーの最小値、最大値、ステップを設定
                frmSplashScreen.progBar.Minimum = 0;
                frmSplashScreen.progBar.Maximum = 100;
                frmSplashScreen.progBar.Step = 20;
                // With Maximum 100 and Step 20, the six PerformStep calls here and below go 20,
                // 40, 60, 80, 100; the sixth call leaves the value at Maximum.
                frmSplashScreen.progBar.PerformStep();

                // Each of the six half-second sleeps blocks the UI thread, so the splash stays up
                // at least three seconds in total.
                System.Threading.Thread.Sleep(500);

                // 定義変換ファイル作成ディレクトリ削除処理
                csGlobalUty.subReMoveDefsDir();
                // subInitRaldanixItemDSet runs before the four subReadRaldanixItem calls that
                // follow it.
                frmSplashScreen.progBar.PerformStep();

                System.Threading.Thread.Sleep(500);

                // 詳細データ初期化処理
                csGlobalUty.subInitRaldanixItemDSet();

                // 特定健診バージョン2.1の項目CD読込
                csGlobalUty.subReadRaldanixItem_21();

                // 特定健診バージョン2.2の項目CD読込
                csGlobalUty.subReadRaldanixItem_22();

                // 特定健診バージョン2.3の項目CD読込
                csGlobalUty.subReadRaldanixItem_23();

                // 特定健診バージョン2.4の項目CD読込
                csGlobalUty.subReadRaldanixItem_24();

                frmSplashScreen.progBar.PerformStep();
                System.Threading.Thread.Sleep(500);

                //医療機関TBL初期化
                csGlobalUty.subReadIryou();

                frmSplashScreen.progBar.PerformStep();
                System.Threading.Thread.Sleep(500);
                
                // Replaces the designer's placeholder version text with the value from
                // funGetVersionInfo.
                lblVersion.Text = "Version：" + csGlobalUty.funGetVersionInfo();

                frmSplashScreen.progBar.PerformStep();
                System.Threading.Thread.Sleep(500);

                // subGetAuthId runs before subAuth, and gstrAuthid is later shown on the auth
                // form, so these calls keep this order.
                csGlobalAuth.subGetAuthId();

                frmSplashScreen.progBar.PerformStep();
                System.Threading.Thread.Sleep(500);

                csGlobalAuth.subAuth();

                //スプラッシュフォームを閉じる
                frmSplashScreen.Close();
                frmSplashScreen.Dispose();


                // gblnAuthFlag is read only after subAuth has run.
                if (csGlobalAuth.gblnAuthFlag == false)
                {
                    //認証フォームをロードして最前列に表示
                    frmAuth frmAuth = new frmAuth();
                    // As an owned form, frmAuth stays above this window; Show is modeless, so Load
                    // continues without waiting for it.
                    this.AddOwnedForm(frmAuth);
                    frmAuth.lblAuthId.Text = "認証番号：" + csGlobalAuth.gstrAuthid;
                    frmAuth.Show();
                }

                //サブメニューの背景は透過
                Transparent(lblMenu1, pnlSubMenu);
                Transparent(lblMenu2, pnlSubMenu);
                Transparent(lblMenu3, pnlSubMenu);

                // Brings the main window back to the front after the splash and auth forms were
                // shown.
                this.Activate();

                // The designer sets no Interval, so the WinForms default of 100 ms applies and the
                // label is checked about ten times a second.
                tmrClock.Enabled = true;

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmMainMenu_Load", ex.Message.ToString());
            }

        }

        //現在の日時をラベルに表示
        private void tmrClock_Tick(object sender, EventArgs e)
        {
            string strlbldatetime;
            try
            {
                // The date and time have one-second resolution, so most ticks rebuild an identical
                // string. Comparing before assigning means the label is repainted about once a
                // second instead of on every tick.
                strlbldatetime = DateTime.Now.ToLongDateString() + "（" + DateTime.Now.ToString("ddd") + "）" + DateTime.Now.ToLongTimeString();
                //現在の日時文字列を表示ラベルと比較し相違があれば更新
                if (lblDateNow.Text != strlbldatetime)
                    lblDateNow.Text = strlbldatetime;
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tmrClock_Tick", ex.Message.ToString());
            }

        }

        /// <summary>
        /// 変換するボタン(XMLをCSVに変換する)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnXmlConv_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing forms inside the loop does not disturb the
            // iteration. This leaves at most one child screen open at a time.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「XMLをCSVに変換する」画面オープン
            Type type = typeof(frmConvXml);
            // Activator.CreateInstance needs frmConvXml to have a public parameterless
            // constructor. The same pattern opens each of the other screens below.
            Form cForm = (Form)Activator.CreateInstance(type);
            // MdiParent must be set before Show so the form opens inside this window's client area
            // and not as a separate top-level window.
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            // Maximized inside the MDI client, with the control box and icon removed, the child
            // fills the area to the right of the docked panel and cannot be moved or closed from
            // its own title bar.
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            // Every handler sets all six menu buttons, BlueViolet for its own and Black for the
            // rest, so only the screen now open is highlighted.
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.BlueViolet;
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 変換するボタン(CSVをXMLに変換する)クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnCsvConv_Click(object sender, EventArgs e)
        {
            // Same close-all, open, highlight sequence as the XML-to-CSV handler, for frmConvCsv.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「CSV ⇒ XMLコンバート フォーム」画面オープン
            Type type = typeof(frmConvCsv);
            Form cForm = (Form)Activator.CreateInstance(type);
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            // fkmBtnCsvConv is the highlighted button here.
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.BlueViolet;
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 機関マスタ登録ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnMntKikan_Click(object sender, EventArgs e)
        {
            // Same sequence, opening frmMntKikan.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「機関マスタメンテナンス画面」画面オープン
            Type type = typeof(frmMntKikan);
            Form cForm = (Form)Activator.CreateInstance(type);
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            // fkmBtnMntKikan is the highlighted button here.
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.BlueViolet;
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 設定ファイルメンテナンスボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnMntSettingFile_Click(object sender, EventArgs e)
        {
            // Same sequence, opening frmMntSettingFile.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「設定ファイルメンテナンス画面」画面オープン
            Type type = typeof(frmMntSettingFile);
            Form cForm = (Form)Activator.CreateInstance(type);
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            // fkmBtnMntSettingFile is the highlighted button here.
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.BlueViolet;

        }

        /// <summary>
        /// 変換するの準備(XMLをCSVに変換する)ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnXmlConvMnt_Click(object sender, EventArgs e)
        {
            // Same sequence, opening frmConvXmlMnt.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「XMLをCSVに変換するの準備」画面オープン
            Type type = typeof(frmConvXmlMnt);
            Form cForm = (Form)Activator.CreateInstance(type);
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.BlueViolet;
            // fkmBtnXmlConvMnt, set to BlueViolet just above, is the highlighted button here.
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;

        }

        /// <summary>
        /// 変換するの準備(CSVをXMLに変換する)ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnCsvConvMnt_Click(object sender, EventArgs e)
        {
            // Same sequence, opening frmConvCsvMnt.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
                frm.Dispose();
            }
            // 「CSVをXMLに変換するの準備」画面オープン
            Type type = typeof(frmConvCsvMnt);
            Form cForm = (Form)Activator.CreateInstance(type);
            cForm.MdiParent = this;
            cForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            cForm.MaximizeBox = false;
            cForm.MinimizeBox = false;
            cForm.ShowIcon = false;
            cForm.ControlBox = false;
            cForm.StartPosition = FormStartPosition.CenterParent;
            cForm.WindowState = FormWindowState.Maximized;
            cForm.KeyPreview = true;
            cForm.Show();

            //サブメニューのボタン文字色を初期化
            fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            // fkmBtnCsvConvMnt is the highlighted button here.
            fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.BlueViolet;
            fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;

        }

        /// <summary>
        /// 終了ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fkmBtnEnd_Click(object sender, EventArgs e)
        {
            // Only the OK result calls subEndProc; Cancel or closing the dialog leaves the
            // application running with its current child screen.
            try
            {
                //システム終了確認
                if (MessageBox.Show("システムを終了します。よろしいですか？", "VelraNo",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    //終了処理
                    csGlobalUty.subEndProc();
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "fkmBtnEnd_Click", ex.Message.ToString());
            }

        }

        //指定したコントロールの背景色を透過に設定
        private void Transparent(Control parent, Control child)
        {
            // Only the first argument is changed: the label's background becomes transparent, so
            // the silver panel behind it shows through.
            parent.BackColor = Color.Transparent;
        }
    }
}
