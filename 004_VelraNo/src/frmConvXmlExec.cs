/*
 * Turns a comma-separated input file into several intermediate CSV files and then passes them to
 * the external CC2xx.exe, once for the record files, once for the settlement file when that option
 * is on, and once with the archive argument set. The public static fields hold the run settings
 * and are only read here; gstrRaldanixSyubetu chooses the definition files and whether three or
 * six record files are written. On the first timer tick the definitions load into DataSets, and
 * each data row is checked and then built into one line per output file. Failed rows collect in an
 * error text, and DoEvents lets Cancel stop the loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelraNo
{
    /// <summary>
    /// One instance performs one conversion. Only Load turns the timer on, and timer_Tick turns it
    /// off on its first tick. msbRecErr and mblnDatErr are only initialised with the form, so
    /// another run needs a fresh form.
    /// </summary>
    public class frmConvXmlExec : Form
    {

        /// <summary>
        /// Also serves as the form's Name and as the module label in every error report this form
        /// sends to csGlobalUty.subCmnErrMsgProc.
        /// </summary>
        private const string mcMODULE_NAME = "frmConvXmlExec";
        /// <summary>
        /// Fires once, 100 ms after Load has run, which starts the conversion outside the Load
        /// handler.
        /// </summary>
        private Timer timer;
        private Button btnCancel;
        /// <summary>
        /// Its designer text is cleared in Load and later replaced by the progress and finishing
        /// messages.
        /// </summary>
        internal Label lblState;
        private Button btnClose;
        /// <summary>
        /// Run kind. Only "21", "22", "23", "24" and "30" select definition files. "21" writes
        /// three record files (Data1, Data2 and Data6); the other kinds write six.
        /// </summary>
        public static string gstrRaldanixSyubetu;
        /// <summary>
        /// Input CSV read by timer_Tick; its folder also receives Error.csv from subOutErr.
        /// </summary>
        public static string gstrInFilePath;
        /// <summary>
        /// Passed in double quotes after -p to the archive step in subHcArc.
        /// </summary>
        public static string gstrOutFilePath;
        /// <summary>
        /// Added after -o3 in subHcArc, and only when gblnDaikou is set.
        /// </summary>
        public static string gstrFromKikan;
        /// <summary>
        /// Added after -r in subHcArc.
        /// </summary>
        public static string gstrToKikan;
        /// <summary>
        /// Added after -b in subHcArc.
        /// </summary>
        public static string gsrtKoukanSyubetu;
        /// <summary>
        /// Added after -c in subHcArc.
        /// </summary>
        public static string gstrSousinCount;
        /// <summary>
        /// gblnIryou, gblnHoken and gblnDaikou only switch the -o1, -o2 and -o3 options of the
        /// archive step.
        /// </summary>
        public static bool gblnIryou = false;
        public static bool gblnHoken = false;
        public static bool gblnDaikou = false;
        /// <summary>
        /// Turns on the required-item checks in subItemCheck; the institution checks there run
        /// whether or not this is set.
        /// </summary>
        public static bool gblnItemCheck = false;
        /// <summary>
        /// When set, a settlement line is built for each row, RaldanixKessaiData1.csv is filled and
        /// converted, and the settlement required items can be checked. When clear, the archive
        /// step gets -o4 and the settlement file is created but stays empty.
        /// </summary>
        public static bool gblnKessaiOpt = false;

        /// <summary>
        /// Counts every input line, header included, so the first data row is number 2; the
        /// builders write this count as KEY1.
        /// </summary>
        private long mlngCnt;
        /// <summary>
        /// Writers for the intermediate files: msWriter1 writes RaldanixData1.csv, msWriter90030
        /// Data2, msWriter90050 Data3, msWriter90060 Data4, msWriter90040 Data5, msWriter90070
        /// Data6 and msWriterK1 RaldanixKessaiData1.csv. subInitOutFiles opens all seven whatever
        /// the run kind, and timer_Tick closes them after the row loop.
        /// </summary>
        private StreamWriter msWriter1;
        private StreamWriter msWriter90030;
        private StreamWriter msWriter90050;
        private StreamWriter msWriter90060;
        private StreamWriter msWriter90040;
        private StreamWriter msWriter90070;
        private StreamWriter msWriterK1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Item definition read from RaldanixXmlItem_&lt;kind&gt;.xml. Its first table maps
        /// XMLITEMCODE, plus REPEAT for repeated items, to the input column CSVNO. The lookups and
        /// checks also read CNVFLAG, SECNO, ITEMCHECKFLAG and XMLNAME from it.
        /// </summary>
        private DataSet mXmlItemdSet = new DataSet();
        /// <summary>
        /// Value conversion rows from RaldanixXmlValueConvert_&lt;kind&gt;.xml: XMLITEMCODE, FROM
        /// and TO, plus REPEAT for repeated items. They apply only to items whose CNVFLAG is set.
        /// </summary>
        private DataSet mXmlValueConvertdSet = new DataSet();
        /// <summary>
        /// Institution master from Common\Iryou.xml. subPreProc1 makes CODE its primary key, and
        /// funGetIryouInfo reads NAME, MAILNO, ADDRESS and TELNO from it.
        /// </summary>
        private DataSet mIryoudSet = new DataSet();
        /// <summary>
        /// Output layouts. Each of these DataSets holds one table with a single ITEMNAME column
        /// listing, in order, the fields of one record file. A builder emits one field per layout
        /// row it handles, so the column order of each output line follows the definition file.
        /// </summary>
        private DataSet mRaldanixDefdSet1 = new DataSet();
        private DataSet mRaldanixDefdSet90030 = new DataSet();
        private DataSet mRaldanixDefdSet90050 = new DataSet();
        private DataSet mRaldanixDefdSet90060 = new DataSet();
        private DataSet mRaldanixDefdSet90040 = new DataSet();
        private DataSet mRaldanixDefdSet90070 = new DataSet();
        /// <summary>
        /// Layout of the settlement file, loaded from RaldanixKessaiDef.csv by subPreProc1 whatever
        /// gblnKessaiOpt says.
        /// </summary>
        private DataSet mKessaiDefdSet1 = new DataSet();
        private DataSet mKiknaInfodSet = new DataSet();
        /// <summary>
        /// Shared by the three column lookups and replaced on each call, so its contents only
        /// reflect the most recent lookup.
        /// </summary>
        private DataView mdView = new DataView();

        /// <summary>
        /// Paths of the seven intermediate files, filled by subInitOutFiles.
        /// </summary>
        private string mstrOutRaldanixFileName1 = "";
        private string mstrOutRaldanixFileName90030 = "";
        private string mstrOutRaldanixFileName90050 = "";
        private string mstrOutRaldanixFileName90060 = "";
        private string mstrOutRaldanixFileName90040 = "";
        private string mstrOutRaldanixFileName90070 = "";
        private string mstrOutKessaiFileName1 = "";

        /// <summary>
        /// Set by the Cancel button. The row loop and the steps after it read it to stop.
        /// </summary>
        private bool mblnResult = false;
        /// <summary>
        /// Becomes true once any row has failed. It puts a line break before each later failed row
        /// and makes timer_Tick write Error.csv.
        /// </summary>
        private bool mblnDatErr = false;
        /// <summary>
        /// Failure flag for the current row. It is reset at the start of each line and set by the
        /// check or by any builder that fails.
        /// </summary>
        private bool mblnRecErr = false;
        /// <summary>
        /// Accumulates every failed row with its messages, for Error.csv.
        /// </summary>
        private StringBuilder msbRecErr = new StringBuilder();
        /// <summary>
        /// Messages for the current row only; a new builder replaces it for each line.
        /// </summary>
        private StringBuilder msbErrMsg = new StringBuilder();

        public frmConvXmlExec()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. lblState's text here is the finishing message for a run with errors;
        /// Load clears it and also moves btnClose onto btnCancel's spot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvXmlExec));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(141, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 38);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "中断";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(12, 39);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(369, 48);
            this.lblState.TabIndex = 71;
            this.lblState.Text = "変換処理が終了しました。\r\n入力フォルダ内のエラーファイルを参照してください！";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(251, 131);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 38);
            this.btnClose.TabIndex = 72;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmConvXmlExec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(393, 219);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = mcMODULE_NAME;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XML変換";
            this.Load += new System.EventHandler(this.frmConvXmlExec_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Can run during the row loop because the loop pumps messages with DoEvents. Choosing
        /// Cancel in the prompt lets the run go on. Choosing OK sets mblnResult, which the loop
        /// reads as soon as its DoEvents call returns, and closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("処理を中断しますか？", "CsvConverter", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    return;
                }
                mblnResult = true;
                Close();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnCancel_Click", ex.Message);
            }
        }
        
        /// <summary>
        /// btnClose only becomes visible after a run reaches its end without cancelling, and it
        /// replaces btnCancel in the same spot.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnCancel_Close", ex.Message);
            }
        }
        
        /// <summary>
        /// Prepares the running state: the status is blanked, only Cancel is visible, and the timer
        /// is armed.
        /// </summary>
        private void frmConvXmlExec_Load(object sender, EventArgs e)
        {
            try
            {
                this.lblState.Text = "";
                // btnClose is moved onto btnCancel's position so that, when the buttons are
                // swapped at the end of the run, the new button appears in the same place.
                this.btnClose.Top = this.btnCancel.Top;
                this.btnClose.Left = this.btnCancel.Left;
                this.btnCancel.Visible = true;
                this.btnClose.Visible = false;

                // The conversion begins on the first tick after Load returns, so the form can
                // paint before the blocking work in timer_Tick starts.
                this.timer.Interval = 100;
                this.timer.Enabled = true;

                this.mblnResult = false;
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmConvXmlExec_Load", ex.Message);
            }
        }

        /// <summary>
        /// Runs the whole conversion on the UI thread. It loads the definitions, opens the output
        /// writers, reads the input line by line and closes the files. It then runs the XML step,
        /// the optional settlement step and the archive step, and finally writes Error.csv. Each
        /// helper catches and logs its own exceptions, so a failing step normally lets the later
        /// ones run. Only exceptions that reach this handler end the tick early.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {

            // Reset for the run; the counter feeds both the progress text and KEY1.
            mlngCnt = 0;
            String strData = "";
            String strData1 = "";
            String strData90030 = "";
            String strData90050 = "";
            String strData90060 = "";
            String strData90040 = "";
            String strData90070 = "";

            

            try
            {
                // Turned off first because DoEvents in the loop below also dispatches timer ticks.
                // If the timer stayed on, it would start this handler again while the handler is
                // still running.
                this.timer.Enabled = false;

                this.lblState.Text = "変換中";
                // Refresh paints at once, since this handler keeps the thread busy and no paint
                // message is handled before the loop's first DoEvents.
                this.lblState.Refresh();
                
                //前処理
                subPreProc1();
                // The definitions must be loaded before subInitOutFiles and the loop. Besides the
                // layouts read by subPreProc1, kind "21" loads only the Data2 and Data6 layouts,
                // while the other kinds load all five. A loader that fails only logs; its layout
                // stays empty or partly filled, and the run continues with it.
                if (gstrRaldanixSyubetu == "21")
                {
                    subPreProc90030();
                    subPreProc90070();
                }
                else
                {
                    subPreProc90030();
                    subPreProc90050();
                    subPreProc90060();
                    subPreProc90040();
                    subPreProc90070();
                }
                //csv読み込み
                FileStream frs = new FileStream(gstrInFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The input is read with Encoding.Default, the same encoding the intermediate
                // files are written with. FileShare.ReadWrite lets the file be opened while
                // another program still has it open for writing.
                StreamReader srs = new StreamReader(frs, Encoding.Default);

                // Creates or truncates all seven intermediate files, so lines from an earlier run
                // do not carry over.
                this.subInitOutFiles();

                String tempLine = null;
                while ((tempLine = srs.ReadLine()) != null)
                {
                    // Both per-row error holders are reset for every line, header included.
                    this.mblnRecErr = false;
                    this.msbErrMsg = new System.Text.StringBuilder();

                    // For example, the third line of the file is the second data row. It gets KEY1
                    // "3" in each file it is written to, whether or not earlier rows failed.
                    mlngCnt = mlngCnt + 1;
                    this.lblState.Text = "データ変換中 ( " + mlngCnt.ToString() + " )";
                    this.lblState.Refresh();
                    // Pumps pending messages so that the Cancel button and window repainting work
                    // during the loop.
                    System.Windows.Forms.Application.DoEvents();

                    // Breaking here still closes the writers, but the converter, archive and error
                    // file steps after the loop are skipped, as are the final status text and
                    // button swap.
                    if (mblnResult)
                    {
                        break;
                    }
                    
                    // The line is split on every comma with no quote handling. A quoted value that
                    // contains a comma therefore shifts all later columns one place to the right.
                    string[] strDatas = tempLine.Split(',');

                    // The first line is treated as a header and is neither checked nor written.
                    if (mlngCnt > 1)
                    {

                        // The checks run before any builder. A row they flag skips building
                        // entirely and only goes to the error text.
                        subItemCheck(strDatas);
                        if (!this.mblnRecErr)
                        {
                            // Every line of the row is built before any is written, so a row
                            // that fails in any builder goes to the error text only.
                            strData = "";
                            subOutRaldanixData1(strDatas, ref strData);
                            strData90030 = "";
                            subOutRaldanixData90030(strDatas, ref strData90030);
                            strData90070 = "";
                            subOutRaldanixData90070(strDatas, ref strData90070);
                            // Kinds other than "21" also fill Data3, Data4 and Data5.
                            if (gstrRaldanixSyubetu != "21")
                            {
                                strData90050 = "";
                                subOutRaldanixData90050(strDatas, ref strData90050);
                                strData90060 = "";
                                subOutRaldanixData90060(strDatas, ref strData90060);
                                strData90040 = "";
                                subOutRaldanixData90040(strDatas, ref strData90040);
                            }
                            strData1 = "";
                            // Without gblnKessaiOpt the settlement line stays empty and is not
                            // written.
                            if (gblnKessaiOpt) subOutKessaiData1(strDatas, ref strData1);
                        }
                        // A failed row is copied to the error text as its original line, a comma,
                        // and then its messages. A CRLF goes before each failed row from the
                        // second one on. For example, row "a,b" failing the master check becomes
                        // "a,b,:医療機関マスタ登録エラー ".
                        if (this.mblnRecErr)
                        {
                            if (this.mblnDatErr)this.msbRecErr.Append("\r\n");
                            this.msbRecErr.Append(tempLine);
                            this.msbRecErr.Append(",");
                            this.msbRecErr.Append(this.msbErrMsg);

                            this.mblnDatErr = true;

                        }
                        else
                        {

                            // For kind "21" the Data3 to Data5 writers receive nothing, so those
                            // files end up empty.
                            if (gstrRaldanixSyubetu == "21")
                            {
                                msWriter1.WriteLine(strData);
                                msWriter90030.WriteLine(strData90030);
                                msWriter90070.WriteLine(strData90070);

                            }
                            else
                            {
                                msWriter1.WriteLine(strData);
                                msWriter90030.WriteLine(strData90030);
                                msWriter90050.WriteLine(strData90050);
                                msWriter90060.WriteLine(strData90060);
                                msWriter90040.WriteLine(strData90040);
                                msWriter90070.WriteLine(strData90070);

                            }

                            // The settlement line is written only for rows that passed the checks
                            // and every builder. A settlement builder failure therefore also keeps
                            // the row's record lines out of all files.
                            if (gblnKessaiOpt)
                            {
                                msWriterK1.WriteLine(strData1);
                            }
                        }
                    }
                }

                // Closing flushes the buffered lines to disk before the converter steps read the
                // files. The writers for files that kind "21" does not use were opened too, and
                // are closed the same way.
                this.msWriter1.Close();
                this.msWriter1.Dispose();

                this.msWriter90030.Close();
                this.msWriter90030.Dispose();
                this.msWriter90050.Close();
                this.msWriter90050.Dispose();
                this.msWriter90060.Close();
                this.msWriter90060.Dispose();
                this.msWriter90040.Close();
                this.msWriter90040.Dispose();
                this.msWriter90070.Close();
                this.msWriter90070.Dispose();

                this.msWriterK1.Close();
                this.msWriterK1.Dispose();

                // The input reader is closed after the writers. A cancelled run also passes
                // through here before returning.
                srs.Close(); ;
                srs.Dispose();

                if (mblnResult)
                {
                    return;
                }

                // Refresh is needed because the converter steps below block the thread without
                // pumping messages.
                this.lblState.Text = "XML出力中";
                this.lblState.Refresh();

                // Each step waits for CC2xx.exe to exit, so the XML step, the settlement step and
                // the archive step run strictly one after another.
                this.subHcCSV2XML();
                
                if (gblnKessaiOpt)
                    this.subCCCSV2XML();

                this.subHcArc();

                // Error.csv is written only when at least one row failed. Otherwise a file of that
                // name left from an earlier run is not touched.
                if (this.mblnDatErr)
                    this.subOutErr();

                if (!mblnResult)
                {
                    // The finishing text points the user to Error.csv when any row failed.
                    if (this.mblnDatErr)
                    {
                        this.lblState.Text = "変換処理が終了しました。\r\n入力フォルダ内のエラーファイルを参照してください！";
                    }
                    else
                    {
                        this.lblState.Text = "変換処理が終了しました。";
                    }

                    this.btnCancel.Visible = false;
                    this.btnClose.Visible = true;

                }

            }
            catch (Exception ex)
            {
                // Reached by exceptions the helpers did not catch, for example when the input file
                // cannot be opened. The message is logged, and neither the finishing text nor the
                // button swap happens.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "timer_Tick", ex.Message);
            }

        }

        /// <summary>
        /// Opens the seven intermediate files in Defs\Temp\Csv_Data under gstrAppDataPath,
        /// truncating any existing content. The trailing-backslash test only avoids a doubled
        /// separator: "X" and "X\" both give "X\Defs\Temp\Csv_Data\RaldanixData1.csv". The folder
        /// must already exist. If an open fails, the handler logs it, and the writers not yet
        /// opened stay null, so the first write to them in timer_Tick throws.
        /// </summary>
        private void subInitOutFiles()
        {

            try
            {
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName1 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData1.csv";
                }
                else
                {
                    mstrOutRaldanixFileName1 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData1.csv";
                }
                // append false overwrites the file, and Encoding.Default matches the encoding used
                // to read the input.
                msWriter1 = new StreamWriter(mstrOutRaldanixFileName1, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData2.csv";
                }
                else
                {
                    mstrOutRaldanixFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData2.csv";
                }
                msWriter90030 = new StreamWriter(mstrOutRaldanixFileName90030, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName90050 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData3.csv";
                }
                else
                {
                    mstrOutRaldanixFileName90050 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData3.csv";
                }
                msWriter90050 = new StreamWriter(mstrOutRaldanixFileName90050, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName90060 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData4.csv";
                }
                else
                {
                    mstrOutRaldanixFileName90060 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData4.csv";
                }
                msWriter90060 = new StreamWriter(mstrOutRaldanixFileName90060, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName90040 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData5.csv";
                }
                else
                {
                    mstrOutRaldanixFileName90040 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData5.csv";
                }
                msWriter90040 = new StreamWriter(mstrOutRaldanixFileName90040, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutRaldanixFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixData6.csv";
                }
                else
                {
                    mstrOutRaldanixFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixData6.csv";
                }
                msWriter90070 = new StreamWriter(mstrOutRaldanixFileName90070, false, Encoding.Default);

                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrOutKessaiFileName1 = csGlobalUty.gstrAppDataPath + @"Defs\Temp\Csv_Data\RaldanixKessaiData1.csv";
                }
                else
                {
                    mstrOutKessaiFileName1 = csGlobalUty.gstrAppDataPath + @"\Defs\Temp\Csv_Data\RaldanixKessaiData1.csv";
                }
                // The settlement file is opened even when gblnKessaiOpt is off, so timer_Tick's
                // unconditional close of msWriterK1 has a writer to close.
                msWriterK1 = new StreamWriter(mstrOutKessaiFileName1, false, Encoding.Default);
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subInitOutFiles", ex.Message);
            }
        }

        /// <summary>
        /// Writes the collected failed rows to Error.csv in the input file's folder, replacing any
        /// earlier file. Unlike the intermediate files, it names Shift_JIS explicitly. WriteLine
        /// adds one line break after the last row.
        /// </summary>
        private void subOutErr()
        {
            try
            {
                string pstrFileName = "";
                // GetDirectoryName returns a folder without a trailing separator except for a
                // drive root. The second branch is therefore the usual one; for example, folder
                // "X\in" gives "X\in\Error.csv".
                if (Path.GetDirectoryName(gstrInFilePath).EndsWith(@"\"))
                {
                    pstrFileName = Path.GetDirectoryName(gstrInFilePath) + @"Error.csv";
                }
                else
                {
                    pstrFileName = Path.GetDirectoryName(gstrInFilePath) + @"\Error.csv";
                }

                StreamWriter msErrWriter = new StreamWriter(pstrFileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                msErrWriter.WriteLine(this.msbRecErr);
                msErrWriter.Close();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutErr", ex.Message);
            }
        }

        /// <summary>
        /// Validates one data row before building. The institution code decides where the
        /// institution details must come from, and with gblnItemCheck the definition's flagged
        /// items must be non-empty. Every failed check sets mblnRecErr and appends a message, so
        /// one row can report several problems. An exception stops the remaining checks.
        /// </summary>
        private void subItemCheck(string[] vstrDatas)
        {
            string strXML = "";
            string strName = "";
            string strMailNo = "";
            string strAddress = "";
            string strTelNo = "";
            int intChkStart = 0;
            string strCode = "";

            try
            {

                //医療機関番号
                this.funGetCsvColNoK("保健指導機関番号", ref intChkStart);
                // The result of funGetCsvColNoK is not checked: if the definition lacks the item,
                // intChkStart keeps its previous value, which is 0 here. A non-empty value is
                // parsed as a whole number and zero-padded to ten digits, so "123" becomes
                // "0000000123". long.Parse accepts surrounding spaces but throws on other
                // characters, and the catch below records that as a row error.
                if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                {
                    strCode = "";
                }
                else
                {
                    strCode = string.Format("{0:0000000000}", long.Parse(vstrDatas[intChkStart].ToString()));
                }

                // For these two codes the row itself must carry the institution name, postal code,
                // address and telephone number, and each empty one adds its own message. Any other
                // code, including an empty one, must be found in the institution master.
                if ((strCode == "5521111111") || (strCode == "6631111116"))
                {
                    //医療機関名称
                    this.funGetCsvColNoK("保健指導機関名称", ref intChkStart);
                    if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                    {
                        this.mblnRecErr = true;
                        this.msbErrMsg.Append(":医療機関名称登録エラー ");
                    }

                    //医療機関郵便番号
                    this.funGetCsvColNoK("保健指導機関郵便番号", ref intChkStart);
                    if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                    {
                        this.mblnRecErr = true;
                        this.msbErrMsg.Append(":医療機関郵便番号登録エラー ");
                    }

                    //医療機関所在地
                    this.funGetCsvColNoK("保健指導機関所在地", ref intChkStart);
                    if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                    {
                        this.mblnRecErr = true;
                        this.msbErrMsg.Append(":医療機関所在地登録エラー ");
                    }

                    //医療機関電話番号
                    this.funGetCsvColNoK("保健指導機関電話番号", ref intChkStart);
                    if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                    {
                        this.mblnRecErr = true;
                        this.msbErrMsg.Append(":医療機関電話番号登録エラー ");
                    }

                }
                else
                {
                    // funGetIryouInfo returns false for an empty code, a code not in the master,
                    // or a lookup exception. Only its success flag is used here.
                    if (!funGetIryouInfo(strCode, ref strXML, ref strName, ref strMailNo, ref strAddress, ref strTelNo))
                    {
                        this.mblnRecErr = true;
                        this.msbErrMsg.Append(":医療機関マスタ登録エラー ");
                    }
                }

                // Each definition item flagged ITEMCHECKFLAG whose SECNO is not '9000' must have a
                // non-empty value in its CSVNO column. Each empty one adds its XMLNAME to the
                // message.
                if (gblnItemCheck)
                {
                    //指導成績情報
                    string strFilter = "SECNO<>'9000' AND ITEMCHECKFLAG=True";
                    DataView newView = new DataView(this.mXmlItemdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                    for (int i = 0; i < newView.Count; i++)
                    {
                        // A CSVNO past the end of the split row throws IndexOutOfRangeException,
                        // and the catch then flags the row.
                        intChkStart = int.Parse(newView[i]["CSVNO"].ToString());
                        if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                        {
                            this.msbErrMsg.Append(":指導必須項目エラー " + newView[i]["XMLNAME"].ToString());

                            this.mblnRecErr = true;
                        }
                    }
                }

                // Items with SECNO '9000' are checked only when both the item checks and the
                // settlement option are on; otherwise their columns may be empty.
                if (gblnItemCheck && gblnKessaiOpt)
                {
                    //決済情報チェック
                    string strFilter = "SECNO='9000' AND ITEMCHECKFLAG=True";
                    DataView newView = new DataView(this.mXmlItemdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                    for (int i = 0; i < newView.Count; i++)
                    {
                        intChkStart = int.Parse(newView[i]["CSVNO"].ToString());
                        if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                        {
                            this.msbErrMsg.Append(":決済必須項目エラー " + newView[i]["XMLNAME"].ToString());
                            this.mblnRecErr = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a CSVNO beyond the row's column count or a non-numeric
                // institution code, marks the row as failed and adds the exception text to its
                // messages.
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subItemCheck", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData1.csv line. The institution details are resolved once; then each
        /// ITEMNAME of the Data1 layout adds one field in order. KEY1 gets the line counter,
        /// personal and institution items get padding or widening plus the optional value
        /// conversion, and any other item copies the trimmed input value. Any exception flags the
        /// row.
        /// </summary>
        private void subOutRaldanixData1(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strXML = "";
            string strName = "";
            string strMailNo = "";
            string strAddress = "";
            string strTelNo = "";
            int intGetNo = 0;
            bool blnFlag = false;
            string strCode = "";

            try
            {
                //医療機関番号
                this.funGetCsvColNoK("保健指導機関番号", ref intGetNo);
                // Same ten-digit normalisation as in subItemCheck, which has already accepted this
                // code.
                if (string.IsNullOrEmpty(vstrDatas[intGetNo].Trim()))
                {
                    strCode = "";
                }
                else
                {
                    strCode = string.Format("{0:0000000000}", long.Parse(vstrDatas[intGetNo].ToString()));
                }

                // The two special codes use the row's own details and keep the padded code as the
                // output code. Every other code takes its code and details from the master.
                // subItemCheck has already flagged rows whose code is missing from the master, so
                // here the lookup finds a row.
                if ((strCode == "5521111111") || (strCode == "6631111116"))
                {
                    strXML = strCode;
                    this.subGetIryouInfoCsv(vstrDatas, ref strName, ref strMailNo, ref strAddress, ref strTelNo);
                }
                else
                {
                    this.funGetIryouInfo(strCode, ref strXML, ref strName, ref strMailNo, ref strAddress, ref strTelNo);
                }

                // Fields are appended in the order of the layout rows, so reordering the rows in
                // RaldanixDef_<kind>.csv reorders the output columns.
                DataTable pdtbl1 = mRaldanixDefdSet1.Tables["RaldanixDefTbl1"];
                for (int i = 0; i < pdtbl1.Rows.Count; i++)
                {
                    strXmlItem = pdtbl1.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        // KEY1 is the input line number, for example "5" for the fifth line. The
                        // other builders write the same value, so every line built from one row
                        // shares it.
                        case "KEY1":

                            strCode = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);
                            break;

                        // Padded to eight digits before conversion, so "1234" becomes "00001234".
                        // The empty test does not trim, so a value made only of spaces reaches
                        // long.Parse, throws, and fails the row.
                        case "利用者保険者番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo];
                                if (string.IsNullOrEmpty(strData))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                // Value conversion, repeated for most items below. With CNVFLAG
                                // on, the value-convert table is searched for this XMLITEMCODE
                                // with FROM equal to the prepared value, and the first match's TO
                                // replaces the value; with no match the value stays. FROM must
                                // therefore hold the padded or reformatted form, for example
                                // "00001234". A value containing a single quote breaks the filter
                                // expression, and the exception fails the row.
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            // When csGlobalAuth.gblnAuthFlag is false, this field and the other
                            // personal and institution fields are overwritten with fixed literals
                            // after conversion, so the input value is not written. Items handled
                            // by the default branch keep their input values.
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "99999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者被保険者記号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Copied without Trim, unlike the default branch, so surrounding
                                // spaces reach both the conversion lookup and the output.
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "＊＊＊＊＊";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者被保険者番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Also untrimmed, so a conversion row must match the value exactly
                                // as it appears in the input.
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "9999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者氏名":

                            // The item name is spelled out here, but it equals strXmlItem for this
                            // case.
                            if (funGetCsvColNoX("利用者氏名", ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo];

                                strCode = Microsoft.VisualBasic.Strings.StrConv(strData, Microsoft.VisualBasic.VbStrConv.Wide, 0X411);
                                strCode = strCode.Replace("　", "");

                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "ミドリタロウ";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者生年月日":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {

                                // Reformatted by csGlobalUty.funFormatDate with mode 2 before the
                                // lookup, so conversion rows must use that output form.
                                strCode = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "19000101";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者性別":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Untrimmed value, matched and written exactly as given.
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "1";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者郵便番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Untrimmed like the other personal codes, with no change to its
                                // characters before the lookup.
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "999-9999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用券整理番号":

                            // Padded to eleven digits, so "42" becomes "00000000042". An empty
                            // value stays empty and is still converted if a conversion row has an
                            // empty FROM.
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "08999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用券有効期限":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Same date formatting as the birth date.
                                strCode = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "19000101";
                            }

                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "受診券整理番号":

                            // Same eleven-digit padding as 利用券整理番号.
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000000}", long.Parse(vstrDatas[intGetNo]));
                                }

                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "08999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導実施年月日":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Date formatted by funFormatDate with mode 2, like the other date
                                // items.
                                strCode = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "19000101";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関番号":

                            // The written value is strXML, the code resolved above, not the raw
                            // column. The item only needs a definition row for the field to be
                            // filled; without one the field is empty.
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = strXML;
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "0111111111";
                            }
                            
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関名称":

                            // Resolved above and already widened and cut to 20 characters. None of
                            // the four institution detail fields goes through a conversion lookup.
                            strCode = strName;
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "＊＊＊＊＊＊＊＊＊＊";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関郵便番号":

                            // Postal code exactly as resolved: the master value as stored, or the
                            // trimmed column.
                            strCode = strMailNo;
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "999-9999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関所在地":

                            // Address resolved above, at most 40 characters.
                            strCode = strAddress;
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "＊＊＊＊＊＊＊＊＊＊";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関電話番号":

                            // Telephone number resolved above, with its hyphens removed from
                            // either source.
                            strCode = strTelNo;
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "99999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        default:

                            // Every other layout item copies its trimmed column value, or an empty
                            // field when the item has no definition row. gblnAuthFlag does not
                            // affect these items.
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    string strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;


                    }

                }

            }
            catch (Exception ex)
            {
                // The exception text joins the row's messages after a colon, for example the parse
                // message for a non-numeric ticket number.
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData1", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData2.csv line from the kind-2 layout rows. Fields follow the default
        /// pattern of subOutRaldanixData1: trimmed column value, optional conversion, and an empty
        /// field when the item is not defined. Item 1022000011 is passed through funFormatDate with
        /// mode 2 instead of being trimmed.
        /// </summary>
        private void subOutRaldanixData90030(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;

            try
            {

                DataTable pdtbl90030 = mRaldanixDefdSet90030.Tables["RaldanixDefTbl90030"];
                for (int i = 0; i < pdtbl90030.Rows.Count; i++)
                {
                    strXmlItem = pdtbl90030.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":
                            // Same counter as in the Data1 line of this row.
                            strData = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        // The one item of this layout that gets date formatting before the lookup.
                        case "1022000011":
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        default:
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // Trimmed before conversion, so conversion FROM values are matched
                                // without surrounding spaces.
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }

                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData90030", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData3.csv line from the kind-3 layout; it is only called for kinds
        /// other than "21". Same field pattern as subOutRaldanixData90030, with item 1032000011 as
        /// the date-formatted item.
        /// </summary>
        private void subOutRaldanixData90050(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;

            try
            {

                DataTable pdtbl90050 = mRaldanixDefdSet90050.Tables["RaldanixDefTbl90050"];
                for (int i = 0; i < pdtbl90050.Rows.Count; i++)
                {
                    strXmlItem = pdtbl90050.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":
                            strData = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032000011":
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        default:
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData90050", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData4.csv line from the kind-4 layout, for kinds other than "21".
        /// Item 1042000011 is the date-formatted item; the rest follow the default pattern.
        /// </summary>
        private void subOutRaldanixData90060(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;

            try
            {

                DataTable pdtbl90060 = mRaldanixDefdSet90060.Tables["RaldanixDefTbl90060"];
                for (int i = 0; i < pdtbl90060.Rows.Count; i++)
                {
                    strXmlItem = pdtbl90060.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":
                            strData = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1042000011":
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        default:
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData90060", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData6.csv line. Its layout comes from the rows marked 3 in
        /// RaldanixDef_21.csv for kind "21", and from the rows marked 6 otherwise. Every item
        /// besides KEY1 uses the trimmed value with optional conversion.
        /// </summary>
        private void subOutRaldanixData90070(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;

            try
            {

                DataTable pdtbl90070 = mRaldanixDefdSet90070.Tables["RaldanixDefTbl90070"];
                for (int i = 0; i < pdtbl90070.Rows.Count; i++)
                {
                    strXmlItem = pdtbl90070.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":
                            strData = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        default:
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData90070", ex.Message);
            }
        }

        /// <summary>
        /// Builds one RaldanixData5.csv line, for kinds other than "21". Ten item codes may appear
        /// several times in the layout, and each occurrence reads its own input column, found by
        /// funGetCsvColNoX2 with the occurrence number as REPEAT. Layout items other than KEY1 and
        /// these ten codes produce no field, because the switch has no default branch.
        /// </summary>
        private void subOutRaldanixData90040(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;
            // Occurrence counters, one per repeating item code. They start at 0 on every call, so
            // the numbering restarts for each row.
            int intCount1 = 0;
            int intCount2 = 0;
            int intCount3 = 0;
            int intCount4 = 0;
            int intCount5 = 0;
            int intCount6 = 0;
            int intCount7 = 0;
            int intCount8 = 0;
            int intCount9 = 0;
            int intCount10 = 0;

            try
            {

                DataTable pdtbl90040 = mRaldanixDefdSet90040.Tables["RaldanixDefTbl90040"];
                for (int i = 0; i < pdtbl90040.Rows.Count; i++)
                {
                    strXmlItem = pdtbl90040.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":
                            strData = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        // Example: if the layout lists 1032100011 twice, the first occurrence uses
                        // REPEAT "1" and the second REPEAT "2", each mapped to its own CSVNO in
                        // the item definition.
                        case "1032100011":

                            intCount1 = intCount1 + 1;
                            // funGetCsvColNoX2 returns false when the layout has more occurrences
                            // than the item definition has REPEAT rows; that occurrence then
                            // writes an empty field.
                            if (funGetCsvColNoX2(strXmlItem, intCount1.ToString(), ref intGetNo, ref blnFlag))
                            {
                                // The two date items, 1032100011 and 1032200011, are formatted by
                                // funFormatDate with mode 2; the other eight are trimmed.
                                strData = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    // The conversion filter adds REPEAT, so one FROM value can map
                                    // to a different TO for each occurrence.
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount1 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }

                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        // Items 1032100012 to 1032100015 each keep their own counter, so an item's
                        // occurrence number depends only on how often that code has appeared so
                        // far.
                        case "1032100012":

                            intCount2 = intCount2 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount2.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount1 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032100013":

                            intCount3 = intCount3 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount3.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount1 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032100014":

                            intCount4 = intCount4 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount4.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount1 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032100015":

                            intCount5 = intCount5 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount5.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount1 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        // Second group of repeating items, numbered by its own counters,
                        // independently of the first group.
                        case "1032200011":

                            intCount6 = intCount6 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount6.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount6 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032200012":

                            intCount7 = intCount7 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount7.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount6 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032200013":

                            intCount8 = intCount8 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount8.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount6 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032200014":

                            intCount9 = intCount9 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount9.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount6 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;
                        case "1032200015":

                            intCount10 = intCount10 + 1;
                            if (funGetCsvColNoX2(strXmlItem, intCount10.ToString(), ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strData + "' and REPEAT='" + intCount6 + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strData = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strData = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strData, false);
                            break;

                    }

                }

            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutRaldanixData90040", ex.Message);
            }
        }

        /// <summary>
        /// Builds one settlement line in the order of the settlement definition. Institution
        /// handling and the not-authorized substitutes follow subOutRaldanixData1.
        /// </summary>
        private void subOutKessaiData1(String[] vstrDatas, ref String rstrOutData)
        {
            string strXmlItem = "";
            string strData = "";
            string strXML = "";
            string strName = "";
            string strMailNo = "";
            string strAddress = "";
            string strTelNo = "";
            string strFilter = "";
            int intGetNo = 0;
            bool blnFlag = false;
            string strCode = "";

            try
            {
                //医療機関番号
                this.funGetCsvColNoK("保健指導機関番号", ref intGetNo);
                // The institution code is normalised and resolved as in subOutRaldanixData1, so
                // both files carry the same institution fields.
                if (string.IsNullOrEmpty(vstrDatas[intGetNo].Trim()))
                {
                    strCode = "";
                }
                else
                {
                    strCode = string.Format("{0:0000000000}", long.Parse(vstrDatas[intGetNo].ToString()));
                }

                if ((strCode == "5521111111") || (strCode == "6631111116"))
                {
                    strXML = strCode;
                    this.subGetIryouInfoCsv(vstrDatas, ref strName, ref strMailNo, ref strAddress, ref strTelNo);
                }
                else
                {
                    this.funGetIryouInfo(strCode, ref strXML, ref strName, ref strMailNo, ref strAddress, ref strTelNo);
                }

                // Layout rows come from RaldanixKessaiDef.csv, which subPreProc1 reads whatever
                // the kind.
                DataTable pdtbl1 = mKessaiDefdSet1.Tables["KessaiDefTbl1"];
                for (int i = 0; i < pdtbl1.Rows.Count; i++)
                {
                    strXmlItem = pdtbl1.Rows[i]["ITEMNAME"].ToString();
                    switch (strXmlItem)
                    {
                        case "KEY1":

                            // Same line counter as the record lines of this row.
                            strCode = mlngCnt.ToString();
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);
                            break;

                        case "保健指導レベル":

                            // The column comes from the item-definition row for code 1020000001,
                            // while the conversion table is searched under the name 保健指導レベル.
                            // Conversion rows for this field must therefore use that name.
                            if (funGetCsvColNoX("1020000001", ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo].Trim();
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }

                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);
                            break;

                        case "実施時点":

                            // Derived from the run kind only: "21" gives 1, "22" gives 2, "23"
                            // gives 3, and both "24" and "30" give 4.
                            switch (gstrRaldanixSyubetu)
                            {
                                case "21":
                                    strCode = "1";
                                    break;
                                case "22":
                                    strCode = "2";
                                    break;
                                case "23":
                                    strCode = "3";
                                    break;
                                case "24":
                                    strCode = "4";
                                    break;
                                case "30":
                                    strCode = "4";
                                    break;
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者保険者番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (string.IsNullOrEmpty(strCode))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "99999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者被保険者記号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "＊＊＊＊＊";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者被保険者番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "9999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者氏名":

                            if (funGetCsvColNoX("利用者氏名", ref intGetNo, ref blnFlag))
                            {
                                strData = vstrDatas[intGetNo];
                                strCode = Microsoft.VisualBasic.Strings.StrConv(strData, Microsoft.VisualBasic.VbStrConv.Wide, 0X411);
                                strCode = strCode.Replace("　", "");
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "ミドリタロウ";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者生年月日":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {

                                strCode = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "19000101";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者性別":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "1";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用者郵便番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "999-9999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用券整理番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "08999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "利用券有効期限":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = csGlobalUty.funFormatDate(vstrDatas[intGetNo], 2);
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "19000101";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "受診券整理番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    strCode = string.Format("{0:00000000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "08999999999";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "保健指導機関番号":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = strXML;
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            if (csGlobalAuth.gblnAuthFlag == false)
                            {
                                strCode = "0111111111";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担区分":

                            // gblnAuthFlag does not touch the settlement items from here on. This
                            // item is copied untrimmed.
                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担額":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    // Padded to six digits, so "1500" becomes "001500"; an empty
                                    // value stays empty.
                                    strCode = string.Format("{0:000000}", long.Parse(vstrDatas[intGetNo]));
                                }

                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担率":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    // Three-digit padding followed by four literal zeros: "30"
                                    // becomes "030" and then "0300000", and "100" gives "1000000".
                                    strCode = string.Format("{0:000}", long.Parse(vstrDatas[intGetNo])) + "0000";
                                }
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担上限額":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                if (string.IsNullOrEmpty(vstrDatas[intGetNo]))
                                {
                                    strCode = "";
                                }
                                else
                                {
                                    // Same six-digit padding as 窓口負担額.
                                    strCode = string.Format("{0:000000}", long.Parse(vstrDatas[intGetNo]));
                                }
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "単価":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                // The remaining items copy the untrimmed value and apply only the
                                // optional conversion.
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "支払割合":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);
                            break;

                        case "実施済みポイント数":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "計画上のポイント数":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "算定金額":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担徴収状況":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "窓口負担金額":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                        case "請求金額":

                            if (funGetCsvColNoX(strXmlItem, ref intGetNo, ref blnFlag))
                            {
                                strCode = vstrDatas[intGetNo];
                                if (blnFlag)
                                {
                                    strFilter = "XMLITEMCODE='" + strXmlItem + "' and FROM='" + strCode + "'";
                                    DataView newView = new DataView(this.mXmlValueConvertdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                                    if (newView.Count >= 1)
                                    {
                                        strCode = newView[0]["TO"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strCode = "";
                            }
                            csGlobalUty.subAddCsvItem(ref rstrOutData, strCode, false);

                            break;

                    }
                }


            }
            catch (Exception ex)
            {
                this.mblnRecErr = true;
                this.msbErrMsg.Append(":" + ex.Message + " ");
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutKessaiData1", ex.Message);
            }
        }

        /// <summary>
        /// Returns the input column of a named item and is used for the institution columns. When
        /// several definition rows share the name, the last one wins, so rows with CSVNO 5 and 9
        /// give 9. With no match, or when CSVNO fails to parse, it returns false and leaves
        /// rintColNo unchanged. Its callers ignore the result, so they then read whatever index
        /// they held before.
        /// </summary>
        private bool funGetCsvColNoK(string vstrKName, ref int rintColNo)
        {
            String strColNo = "";
            try
            {
                string strFilter = "XMLITEMCODE='" + vstrKName + "'";
                this.mdView = new DataView(this.mXmlItemdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                for (int i = 0; i < this.mdView.Count; i++)
                {
                    strColNo = this.mdView[i]["CSVNO"].ToString();
                }
                if (!string.IsNullOrEmpty(strColNo))
                {
                    rintColNo = int.Parse(strColNo);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetCsvColNoK", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the column and conversion flag of the first definition row with this
        /// XMLITEMCODE. False means the item is not mapped and the caller writes an empty field;
        /// the ref values are then left untouched.
        /// </summary>
        private bool funGetCsvColNoX(string vstrKName, ref int rintColNo, ref bool rblnCnvFlag)
        {
            String strColNo = "";
            String strCnvFlag = "";

            try
            {
                string strFilter = "XMLITEMCODE='" + vstrKName + "'";
                this.mdView = new DataView(this.mXmlItemdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                if (this.mdView.Count >= 1)
                {
                    strColNo = this.mdView[0]["CSVNO"].ToString();
                    strCnvFlag = this.mdView[0]["CNVFLAG"].ToString();
                }
                if (!string.IsNullOrEmpty(strColNo))
                {
                    rintColNo = int.Parse(strColNo);

                    // Only the exact text "True" enables conversion. A boolean column also prints
                    // as "True", but "true" or "1" in a string column does not enable it.
                    if (strCnvFlag == "True")
                    {
                        rblnCnvFlag = true;
                    }
                    else
                    {
                        rblnCnvFlag = false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetCsvColNoX", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Works like funGetCsvColNoX but is restricted to the definition row whose REPEAT equals
        /// the given occurrence number. It serves the repeating items of Data5.
        /// </summary>
        private bool funGetCsvColNoX2(string vstrKName,string vstrRepeat, ref int rintColNo, ref bool rblnCnvFlag)
        {
            String strColNo = "";
            String strCnvFlag = "";

            try
            {
                // The occurrence number is inserted as quoted text, for example REPEAT='2'.
                string strFilter = "XMLITEMCODE='" + vstrKName + "' and REPEAT='" + vstrRepeat + "'";
                this.mdView = new DataView(this.mXmlItemdSet.Tables[0], strFilter, "", DataViewRowState.CurrentRows);
                if (this.mdView.Count >= 1)
                {
                    strColNo = this.mdView[0]["CSVNO"].ToString();
                    strCnvFlag = this.mdView[0]["CNVFLAG"].ToString();
                }
                if (!string.IsNullOrEmpty(strColNo))
                {
                    rintColNo = int.Parse(strColNo);

                    if (strCnvFlag == "True")
                    {
                        rblnCnvFlag = true;
                    }
                    else
                    {
                        rblnCnvFlag = false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetCsvColNoX", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up an institution code in the master and returns its code and details through the
        /// refs. It returns true only when a master row matched; otherwise the details are emptied.
        /// The code is set to 6631111116 for an empty input, and to the input itself when the code
        /// is not found.
        /// </summary>
        private Boolean funGetIryouInfo(string vstrCode,ref string rstrCode, ref string rstrName, ref string rstrMailNo, ref string rstrAddress, ref string rstrTelNo)
        {
            try
            {

                if (string.IsNullOrEmpty(vstrCode))
                {
                    rstrCode = "6631111116";
                    rstrName = "";
                    rstrMailNo = "";
                    rstrAddress = "";
                    rstrTelNo = "";
                    return false;
                }

                string strFilter = "CODE='" + vstrCode + "'";
                // Select filters on the ten-digit text built by the caller. The first matching row
                // supplies all the details.
                DataRow[] myRows = mIryoudSet.Tables["IryouMstTbl"].Select(strFilter);
                if (myRows.Length >= 1)
                {
                    rstrCode = string.Format("{0000000000}", myRows[0]["CODE"].ToString());
                    // The name is widened with StrConv using locale 0x411 and cut to 20
                    // characters, so a 25-character name keeps its first 20.
                    rstrName = Microsoft.VisualBasic.Strings.StrConv(myRows[0]["NAME"].ToString(), Microsoft.VisualBasic.VbStrConv.Wide, 0X411);
                    if (rstrName.Length > 20)
                    {
                        rstrName = rstrName.Substring(0, 20);
                    }
                    rstrMailNo = myRows[0]["MAILNO"].ToString();
                    rstrAddress = myRows[0]["ADDRESS"].ToString();
                    // The address is cut to 40 characters but, unlike the column path in
                    // subGetIryouInfoCsv, it is not widened.
                    if (rstrAddress.Length > 40)
                    {
                        rstrAddress = rstrAddress.Substring(0, 40);
                    }
                    // Hyphens are removed, so "012-345-6789" becomes "0123456789".
                    rstrTelNo = myRows[0]["TELNO"].ToString().Replace("-", "");
                    return true;
                }
                else
                {
                    rstrCode = string.Format("{0000000000}", vstrCode);
                    rstrName = "";
                    rstrMailNo = "";
                    rstrAddress = "";
                    rstrTelNo = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // After an exception the refs may already hold part of the details. The false
                // result makes subItemCheck fail the row.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetIryouInfo", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the institution details for the two special codes from the row's own columns,
        /// located by funGetCsvColNoK. Name and address are widened and cut to 20 and 40
        /// characters; the postal code is trimmed, and the telephone number is trimmed and stripped
        /// of hyphens. An exception is only logged, not recorded as a row failure, and fields not
        /// yet read keep the values the caller set.
        /// </summary>
        private void subGetIryouInfoCsv(String[] vstrDatas, ref string rstrName, ref string rstrMailNo, ref string rstrAddress, ref string rstrTelNo)
        {
            int intChkStart = 0;


            try
            {

                this.funGetCsvColNoK("保健指導機関名称", ref intChkStart);
                if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                {
                    rstrName = "";
                }
                else
                {
                    rstrName = Microsoft.VisualBasic.Strings.StrConv(vstrDatas[intChkStart].ToString(), Microsoft.VisualBasic.VbStrConv.Wide, 0X411);
                    if (rstrName.Length > 20)
                    {
                        rstrName = rstrName.Substring(0, 20);
                    }
                }

                this.funGetCsvColNoK("保健指導機関郵便番号", ref intChkStart);
                if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                {
                    rstrMailNo = "";
                }
                else
                {
                    rstrMailNo = vstrDatas[intChkStart].Trim();
                }

                this.funGetCsvColNoK("保健指導機関所在地", ref intChkStart);
                if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                {
                    rstrName = "";
                }
                else
                {
                    rstrAddress = Microsoft.VisualBasic.Strings.StrConv(vstrDatas[intChkStart].ToString(), Microsoft.VisualBasic.VbStrConv.Wide, 0X411);
                    if (rstrAddress.Length > 40)
                    {
                        rstrAddress = rstrAddress.Substring(0, 40);
                    }
                }

                this.funGetCsvColNoK("保健指導機関電話番号", ref intChkStart);
                if (string.IsNullOrEmpty(vstrDatas[intChkStart].Trim()))
                {
                    rstrTelNo = "";
                }
                else
                {
                    rstrTelNo = vstrDatas[intChkStart].Trim().Replace("-","");
                }


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetIryouInfoCsv", ex.Message);
            }
        }

        /// <summary>
        /// Runs CC2xx.exe from Defs\bin on the record files of this run and waits for it to exit.
        /// The file list and the -e and -h values depend on the run kind. The exit code is not
        /// read, so the status text does not reflect the converter's outcome. A failure to start is
        /// logged, and timer_Tick goes on to the next step.
        /// </summary>
        private void subHcCSV2XML()
        {
            String strRaldanixFiles = "";
            String strKBN = "";
            String strSiteiBI = "";

            try
            {
                string strBinPath = "";
                // Both paths come out the same whatever the trailing separator of gstrAppDataPath:
                // "X" and "X\" both give "X\Defs\bin\CC2xx.exe".
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"Defs\bin";
                }
                else
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin";
                }

                string strCCPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"Defs\bin\CC2xx.exe";
                }
                else
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin\CC2xx.exe";
                }


                // The list names the files subInitOutFiles wrote, separated by spaces and without
                // folders or quotes.
                if (gstrRaldanixSyubetu == "21")
                {
                    strRaldanixFiles = "";
                    strRaldanixFiles = @"RaldanixData1.csv" + " " + @"RaldanixData2.csv" + " " + @"RaldanixData6.csv";

                }
                else
                {
                    strRaldanixFiles = "";
                    strRaldanixFiles = @"RaldanixData1.csv" + " " + @"RaldanixData2.csv" + " " + @"RaldanixData3.csv" + " " + @"RaldanixData4.csv" + " " + @"RaldanixData5.csv" + " " + @"RaldanixData6.csv";
                }
                // Kinds "21" to "24" give -e 2 and "30" gives -e 3, while -h repeats the kind
                // itself, so "23" gives -h 23. Any other kind leaves both values empty.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":
                        strKBN = "";
                        strKBN = "2";
                        strSiteiBI = "";
                        strSiteiBI = "21";

                        break;
                    case "22":
                        strKBN = "";
                        strKBN = "2";
                        strSiteiBI = "";
                        strSiteiBI = "22";

                        break;
                    case "23":
                        strKBN = "";
                        strKBN = "2";
                        strSiteiBI = "";
                        strSiteiBI = "23";

                        break;
                    case "24":
                        strKBN = "";
                        strKBN = "2";
                        strSiteiBI = "";
                        strSiteiBI = "24";

                        break;
                    case "30":
                        strKBN = "";
                        strKBN = "3";
                        strSiteiBI = "";
                        strSiteiBI = "30";

                        break;
                }

                //プロセス起動
                StringBuilder sbArg = new StringBuilder();
                // For kind "21" the arguments become " 特定保健指導  -d  -e 2 -f RaldanixData1.csv
                // RaldanixData2.csv RaldanixData6.csv -h 21 -v 1 ".
                sbArg.Append(" 特定保健指導 ");
                sbArg.Append(" -d ");
                sbArg.Append(" -e ").Append(strKBN);
                sbArg.Append(" -f ").Append(strRaldanixFiles);
                sbArg.Append(" -h ").Append(strSiteiBI);
                sbArg.Append(" -v 1 ");

                Process ps = new Process();
                ps.StartInfo.Arguments = sbArg.ToString();
                // 区切り文字は実行環境のものにする（Mono の子プロセスは「\」区切りの exe パスでは隣の DLL を探せない）
                ps.StartInfo.WorkingDirectory = strBinPath.Replace('\\', Path.DirectorySeparatorChar);
                ps.StartInfo.FileName = strCCPath.Replace('\\', Path.DirectorySeparatorChar);
                // ErrorDialog with the parent handle lets the system show its own error box, owned
                // by this form, if the program cannot be started.
                ps.StartInfo.ErrorDialog = true;
                ps.StartInfo.ErrorDialogParentHandle = this.Handle;
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ps.Start();
                // WaitForExit blocks the UI thread without pumping messages, so the form neither
                // repaints nor responds until CC2xx.exe ends.
                ps.WaitForExit();
                ps.Close();
                ps.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subHcCSV2XML", ex.Message);
            }
        }

        /// <summary>
        /// Converts RaldanixKessaiData1.csv with CC2xx.exe and is called only when gblnKessaiOpt is
        /// set. Only -e depends on the kind: "30" gives 3 and the other kinds give 2. No -h is
        /// passed; for kind "22" the arguments are " 特定保健指導_決済  -d  -e 2 -f RaldanixKessaiData1.csv
        /// -v 1 ".
        /// </summary>
        private void subCCCSV2XML()
        {
            String strKBN = "";

            try
            {
                string strBinPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"Defs\bin";
                }
                else
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin";
                }

                string strCCPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"Defs\bin\CC2xx.exe";
                }
                else
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin\CC2xx.exe";
                }

                string strKessaiFiles = "";
                strKessaiFiles = @"RaldanixKessaiData1.csv";
                
                switch (gstrRaldanixSyubetu)
                {
                    case "21":
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "22":
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "23":
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "24":
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "30":
                        strKBN = "";
                        strKBN = "3";

                        break;
                }

                //プロセス起動
                StringBuilder sbArg = new StringBuilder();
                sbArg.Append(" 特定保健指導_決済 ");
                sbArg.Append(" -d ");
                sbArg.Append(" -e ").Append(strKBN);
                sbArg.Append(" -f ").Append(strKessaiFiles);
                sbArg.Append(" -v 1 ");

                Process ps = new Process();
                ps.StartInfo.Arguments = sbArg.ToString();
                // 区切り文字は実行環境のものにする（Mono の子プロセスは「\」区切りの exe パスでは隣の DLL を探せない）
                ps.StartInfo.WorkingDirectory = strBinPath.Replace('\\', Path.DirectorySeparatorChar);
                ps.StartInfo.FileName = strCCPath.Replace('\\', Path.DirectorySeparatorChar);
                ps.StartInfo.ErrorDialog = true;
                ps.StartInfo.ErrorDialogParentHandle = this.Handle;
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ps.Start();
                ps.WaitForExit();
                ps.Close();
                ps.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subCCCSV2XML", ex.Message);
            }
        }

        /// <summary>
        /// Runs CC2xx.exe a third time with the archive argument and the settings held in the
        /// static fields, then waits for it to exit. The output path is quoted; the other values
        /// are inserted as given.
        /// </summary>
        private void subHcArc()
        {
            String strKBN = "";
            String strSiteiBI = "";
            String strArcPath = "";

            try
            {
                string strBinPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"Defs\bin";
                }
                else
                {
                    strBinPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin";
                }

                string strCCPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"Defs\bin\CC2xx.exe";
                }
                else
                {
                    strCCPath = csGlobalUty.gstrAppDataPath + @"\Defs\bin\CC2xx.exe";
                }

                strArcPath = "";
                strArcPath = gstrOutFilePath;

                // The -e value is 3 for kind "30" and 2 for the other listed kinds, the same
                // mapping as in the XML step.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":
                        strSiteiBI = "";
                        strSiteiBI = @"1";
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "22":
                        strSiteiBI = "";
                        strSiteiBI = @"2";
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "23":
                        strSiteiBI = "";
                        strSiteiBI = @"3";
                        strKBN = "";
                        strKBN = "2";

                        break;
                    case "24":
                        strSiteiBI = "";
                        strSiteiBI = @"4";
                        strKBN = "";
                        strKBN = "2";
                        break;
                    case "30":
                        strSiteiBI = "";
                        strSiteiBI = @"5";
                        strKBN = "";
                        strKBN = "3";
                        break;
                }

                //プロセス起動
                StringBuilder sbArg = new StringBuilder();
                sbArg.Append(" 特定保健指導_アーカイブ ");
                // -b, -d, -c, -e, -p and -r are always added, in that order. After them come -o3
                // with gstrFromKikan when gblnDaikou is set, -o1 when gblnIryou is set, -o2 when
                // gblnHoken is set, and -o4 when the settlement option is off.
                sbArg.Append(" -b ").Append(gsrtKoukanSyubetu);
                sbArg.Append(" -d ");
                sbArg.Append(" -c ").Append(gstrSousinCount);
                sbArg.Append(" -e ").Append(strKBN);
                // The quotes keep a path that contains spaces together as a single argument.
                sbArg.Append(" -p ").Append("\"" + strArcPath + "\"");
                sbArg.Append(" -r ").Append(gstrToKikan);
                if (gblnDaikou)
                {
                    sbArg.Append(" -o3 ").Append(gstrFromKikan);
                }
                if (gblnIryou) sbArg.Append(" -o1 ");
                if (gblnHoken) sbArg.Append(" -o2 ");
                if (!gblnKessaiOpt) sbArg.Append(" -o4 ");

                Process ps = new Process();
                ps.StartInfo.Arguments = sbArg.ToString();
                // 区切り文字は実行環境のものにする（Mono の子プロセスは「\」区切りの exe パスでは隣の DLL を探せない）
                ps.StartInfo.WorkingDirectory = strBinPath.Replace('\\', Path.DirectorySeparatorChar);
                ps.StartInfo.FileName = strCCPath.Replace('\\', Path.DirectorySeparatorChar);
                ps.StartInfo.ErrorDialog = true;
                ps.StartInfo.ErrorDialogParentHandle = this.Handle;
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ps.Start();
                ps.WaitForExit();
                ps.Close();
                ps.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subHcArc", ex.Message);
            }
        }

        /// <summary>
        /// Loads the shared definitions for the run kind: the item definition, the value conversion
        /// table, the institution master, the Data1 layout and the settlement layout. The steps run
        /// in that order in one try block, so the first failure skips every later load. A DataSet
        /// already replaced may stay empty or partly filled, and the later DataSets keep their
        /// previous contents.
        /// </summary>
        private void subPreProc1()
        {
            String strPath = "";

            try
            {
                strPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"RaldanixXmlDefs\";
                }
                else
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"\RaldanixXmlDefs\";
                }
                // The kind picks the file, so "22" reads RaldanixXmlItem_22.xml. Any other kind
                // leaves only the folder path, which cannot be opened as a file.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":

                        strPath = strPath + "RaldanixXmlItem_21.xml";
                        break;
                    case "22":

                        strPath = strPath + "RaldanixXmlItem_22.xml";
                        break;
                    case "23":

                        strPath = strPath + "RaldanixXmlItem_23.xml";
                        break;
                    case "24":

                        strPath = strPath + "RaldanixXmlItem_24.xml";
                        break;
                    case "30":

                        strPath = strPath + "RaldanixXmlItem_30.xml";
                        break;

                }

                // A new DataSet each time, so nothing from an earlier load remains.
                mXmlItemdSet =new DataSet();
                FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                // XmlReadMode.Auto uses an inline schema when the file has one and otherwise
                // infers the tables.
                mXmlItemdSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                strPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"RaldanixXmlDefs\";
                }
                else
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"\RaldanixXmlDefs\";
                }

                switch (gstrRaldanixSyubetu)
                {
                    case "21":

                        strPath = strPath + "RaldanixXmlValueConvert_21.xml";
                        break;
                    case "22":

                        strPath = strPath + "RaldanixXmlValueConvert_22.xml";
                        break;
                    case "23":

                        strPath = strPath + "RaldanixXmlValueConvert_23.xml";
                        break;
                    case "24":

                        strPath = strPath + "RaldanixXmlValueConvert_24.xml";
                        break;
                    case "30":

                        strPath = strPath + "RaldanixXmlValueConvert_30.xml";
                        break;
                }

                mXmlValueConvertdSet =new DataSet();
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                mXmlValueConvertdSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //医療機関マスタ
                strPath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"Common\Iryou.xml";
                }
                else
                {
                    strPath = csGlobalUty.gstrAppDataPath + @"\Common\Iryou.xml";
                }
                mIryoudSet =new DataSet();
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);

                mIryoudSet.ReadXml(fs,XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();
                // CODE becomes the primary key of the master's first table, so duplicate or
                // missing codes make this assignment throw and skip the layout loads that follow.
                // funGetIryouInfo reads the table by the name IryouMstTbl, so that must be the
                // first table in the file.
                DataTable pdtbl = mIryoudSet.Tables[0];
                DataColumn[] pdc = new DataColumn[1];
                pdc[0] = pdtbl.Columns["CODE"];
                pdtbl.PrimaryKey = pdc;

                //JRNデータ出力定義
                mRaldanixDefdSet1 = new DataSet();
                // The Data1 layout table: one ITEMNAME column, filled from the kind's RaldanixDef
                // CSV.
                DataTable pdtbl1 = new DataTable();
                pdtbl1 = mRaldanixDefdSet1.Tables.Add("RaldanixDefTbl1");
                pdtbl1.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileNamel = "";
                // The same RaldanixDef_<kind>.csv feeds every record layout, and each loader keeps
                // only the rows whose second field names its file.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        else
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        break;
                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileNamel = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }


                FileStream frs1 = new FileStream(strFileNamel, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs1 = new StreamReader(frs1, Encoding.Default);

                String tempLine1 = null;
                // Lines starting with # are skipped. Every other line needs at least eleven
                // fields: the second field selects the record file ("1" for Data1) and the
                // eleventh field is the item name. For example, a line whose second field is 1 and
                // whose eleventh field is KEY1 adds KEY1 to the layout. An empty line makes
                // Substring throw, which ends this load and skips the settlement layout.
                while ((tempLine1 = srs1.ReadLine()) != null)
                {
                    if (tempLine1.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine1.Split(',');
                        if (strDatas[1] == "1")
                        {
                            DataRow row = pdtbl1.NewRow();
                            row["ITEMNAME"] = strDatas[10].ToString();
                            pdtbl1.Rows.Add(row);

                        }
                    }
                }

                srs1.Close();
                srs1.Dispose();

                //決済データ出力定義
                mKessaiDefdSet1 = new DataSet();
                // Settlement layout table, with the same single ITEMNAME column.
                DataTable pdtbl99 = new DataTable();
                pdtbl99 = mKessaiDefdSet1.Tables.Add("KessaiDefTbl1");
                pdtbl99.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName99 = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    strFileName99 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixKessaiDef.csv";
                }
                else
                {
                    strFileName99 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixKessaiDef.csv";
                }

                FileStream frs99 = new FileStream(strFileName99, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs99 = new StreamReader(frs99, Encoding.Default);

                String tempLine99 = null;
                // Lines are not checked for # here. Every line whose second field is "1" adds its
                // eleventh field, and a line too short for the fields read throws.
                while ((tempLine99 = srs99.ReadLine()) != null)
                {
                    string[] strDatas = tempLine99.Split(',');
                    if (strDatas[1] == "1")
                    {
                        DataRow row = pdtbl99.NewRow();
                        row["ITEMNAME"] = strDatas[10].ToString();
                        pdtbl99.Rows.Add(row);

                    }
                }

                srs99.Close();
                srs99.Dispose();


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc1", ex.Message);
            }
        }

        /// <summary>
        /// Builds the Data2 layout from the kind's RaldanixDef CSV, keeping the rows whose second
        /// field is "2". The parsing rules and failure behaviour match the Data1 layout in
        /// subPreProc1.
        /// </summary>
        private void subPreProc90030()
        {
            
            try
            {
                //JRNデータ出力定義
                mRaldanixDefdSet90030 = new DataSet();
                DataTable pdtbl90030 = new DataTable();
                pdtbl90030 = mRaldanixDefdSet90030.Tables.Add("RaldanixDefTbl90030");
                pdtbl90030.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName90030 = "";
                switch (gstrRaldanixSyubetu)
                {
                    case "21":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        else
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        break;
                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileName90030 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }

                FileStream frs90030 = new FileStream(strFileName90030, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs90030 = new StreamReader(frs90030, Encoding.Default);

                String tempLine90030 = null;
                while ((tempLine90030 = srs90030.ReadLine()) != null)
                {
                    if (tempLine90030.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine90030.Split(',');
                        if (strDatas[1] == "2")
                        {
                            DataRow row = pdtbl90030.NewRow();
                            row["ITEMNAME"] = strDatas[10].ToString();
                            pdtbl90030.Rows.Add(row);

                        }
                    }
                }

                srs90030.Close();
                srs90030.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc90030", ex.Message);
            }
        }

        /// <summary>
        /// Builds the Data3 layout from the rows whose second field is "3". The switch covers "22",
        /// "23", "24" and "30", and timer_Tick calls this only for kinds other than "21".
        /// </summary>
        private void subPreProc90050()
        {

            try
            {
                //JRNデータ出力定義
                mRaldanixDefdSet90050 = new DataSet();
                DataTable pdtbl90050 = new DataTable();
                pdtbl90050 = mRaldanixDefdSet90050.Tables.Add("RaldanixDefTbl90050");
                pdtbl90050.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName90050 = "";

                switch (gstrRaldanixSyubetu)
                {
                   
                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileName90050 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }

                FileStream frs90050 = new FileStream(strFileName90050, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs90050 = new StreamReader(frs90050, Encoding.Default);

                String tempLine90050 = null;
                while ((tempLine90050 = srs90050.ReadLine()) != null)
                {
                    if (tempLine90050.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine90050.Split(',');
                        if (strDatas[1] == "3")
                        {
                            DataRow row = pdtbl90050.NewRow();
                            row["ITEMNAME"] = strDatas[10].ToString();
                            pdtbl90050.Rows.Add(row);

                        }
                    }
                }

                srs90050.Close();
                srs90050.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc90050", ex.Message);
            }
        }

        /// <summary>
        /// Builds the Data4 layout from the rows whose second field is "4". Like subPreProc90050,
        /// it is only called for kinds other than "21".
        /// </summary>
        private void subPreProc90060()
        {

            try
            {
                //JRNデータ出力定義
                mRaldanixDefdSet90060 = new DataSet();
                DataTable pdtbl90060 = new DataTable();
                pdtbl90060 = mRaldanixDefdSet90060.Tables.Add("RaldanixDefTbl90060");
                pdtbl90060.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName90060 = "";

                switch (gstrRaldanixSyubetu)
                {

                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileName90060 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }

                FileStream frs90060 = new FileStream(strFileName90060, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs90060 = new StreamReader(frs90060, Encoding.Default);

                String tempLine90060 = null;
                while ((tempLine90060 = srs90060.ReadLine()) != null)
                {
                    if (tempLine90060.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine90060.Split(',');
                        if (strDatas[1] == "4")
                        {
                            DataRow row = pdtbl90060.NewRow();
                            row["ITEMNAME"] = strDatas[10].ToString();
                            pdtbl90060.Rows.Add(row);

                        }
                    }
                }

                srs90060.Close();
                srs90060.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc90060", ex.Message);
            }
        }

        /// <summary>
        /// Builds the Data5 layout from the rows whose second field is "5". Repeated item codes
        /// stay as separate rows, so subOutRaldanixData90040 can number their occurrences. It is
        /// only called for kinds other than "21".
        /// </summary>
        private void subPreProc90040()
        {

            try
            {
                //JRNデータ出力定義
                mRaldanixDefdSet90040 = new DataSet();
                DataTable pdtbl90040 = new DataTable();
                pdtbl90040 = mRaldanixDefdSet90040.Tables.Add("RaldanixDefTbl90040");
                pdtbl90040.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName90040 = "";


                switch (gstrRaldanixSyubetu)
                {

                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileName90040 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }

                FileStream frs90040 = new FileStream(strFileName90040, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs90040 = new StreamReader(frs90040, Encoding.Default);

                String tempLine90040 = null;
                while ((tempLine90040 = srs90040.ReadLine()) != null)
                {
                    if (tempLine90040.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine90040.Split(',');
                        if (strDatas[1] == "5")
                        {
                            DataRow row = pdtbl90040.NewRow();
                            row["ITEMNAME"] = strDatas[10].ToString();
                            pdtbl90040.Rows.Add(row);

                        }
                    }
                }

                srs90040.Close();
                srs90040.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc90040", ex.Message);
            }
        }

        /// <summary>
        /// Builds the Data6 layout, and it is called for every kind.
        /// </summary>
        private void subPreProc90070()
        {

            try
            {
                //JRNデータ出力定義
                mRaldanixDefdSet90070 = new DataSet();
                DataTable pdtbl90070 = new DataTable();
                pdtbl90070 = mRaldanixDefdSet90070.Tables.Add("RaldanixDefTbl90070");
                pdtbl90070.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                String strFileName90070 = "";

                switch (gstrRaldanixSyubetu)
                {
                    case "21":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        else
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_21.csv";
                        }
                        break;
                    case "22":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        else
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_22.csv";
                        }
                        break;

                    case "23":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        else
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_23.csv";
                        }
                        break;

                    case "24":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        else
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_24.csv";
                        }
                        break;

                    case "30":

                        if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        else
                        {
                            strFileName90070 = csGlobalUty.gstrAppDataPath + @"\Defs\App_Data\Defs\RaldanixDef_30.csv";
                        }
                        break;
                }

                FileStream frs90070 = new FileStream(strFileName90070, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader srs90070 = new StreamReader(frs90070, Encoding.Default);

                String tempLine90070 = null;
                while ((tempLine90070 = srs90070.ReadLine()) != null)
                {
                    if (tempLine90070.Substring(0, 1) != "#")
                    {
                        string[] strDatas = tempLine90070.Split(',');
                        // Kind "21" takes its Data6 layout from the rows marked "3", and the other
                        // kinds take it from the rows marked "6". For kind "21", rows marked "3"
                        // therefore feed RaldanixData6.csv.
                        if (gstrRaldanixSyubetu == "21")
                        {
                            if (strDatas[1] == "3")
                            {
                                DataRow row = pdtbl90070.NewRow();
                                row["ITEMNAME"] = strDatas[10].ToString();
                                pdtbl90070.Rows.Add(row);

                            }
                        }
                        else
                        {
                            if (strDatas[1] == "6")
                            {
                                DataRow row = pdtbl90070.NewRow();
                                row["ITEMNAME"] = strDatas[10].ToString();
                                pdtbl90070.Rows.Add(row);

                            }
                        }
                    }
                }

                srs90070.Close();
                srs90070.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc90070", ex.Message);
            }
        }
    }
}
