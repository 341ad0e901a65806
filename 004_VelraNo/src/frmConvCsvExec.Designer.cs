using System;
using System.Windows.Forms;

namespace VelraNo
{
    partial class frmConvCsvExec
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private const string mcMODULE_NAME = "frmConvCsvExec";

        private System.ComponentModel.IContainer components = null;

        #region グローバル変数

        private System.Data.DataSet mCsvItemdSet =new System.Data.DataSet();

        private System.Data.DataView mCsvItemKensindView = new System.Data.DataView();

        private System.Data.DataView mCsvItemKessaidView = new System.Data.DataView();

        private System.Data.DataSet mCsvValueConvertdSet = new System.Data.DataSet();

        private System.Data.DataSet mCsvOutdSet = new System.Data.DataSet();

        private System.Data.DataView mdView = new System.Data.DataView();

        private static bool mblnResult = false;

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvCsvExec));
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
            this.lblState.BackColor = System.Drawing.Color.Silver;
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(12, 39);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(369, 48);
            this.lblState.TabIndex = 71;
            this.lblState.Text = "年度：";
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
            // frmConvCsvExec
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
            this.Text = "CSV変換";
            this.Load += new System.EventHandler(this.frmConvCsvExec_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer;
        private Button btnCancel;
        internal Label lblState;
        private Button btnClose;

        #region 変数

        public static string gstrRaldanixSyubetu = "";
        public static string gstrInDirPath = "";
        public static string gstrInFilePath = "";
        public static string gstrOutFilePath = "";
        public static bool gblnKessaiOpt = false;
        public static bool gblnZip = false;

        private string mstrHknNo = "";          //保険者番号
        private string mstrHknKigou = "";       //被保険者記号
        private string mstrHiHknNo = "";        //被保険者番号
        private string mstrKanaName = "";       //カナ氏名
        private string mstrBDate = "";          //生年月日
        private string mstrSeibetu = "";        //性別
        private string mstrMailNo = "";         //郵便番号
        private string mstrRControlNo = "";     //利用券整理番号
        private string mstrRYuukouDate = "";    //利用券有効期限
        private string mstrJControlNo = "";      //受診券整理番号
        private string mstrJDate = "";          //実施年月日
        private string mstrIryouNo = "";        //医療機関等コード
        private string mstrIryouName = "";      //医療機関等名称
        private string mstrIryouMailNo = "";    //医療機関等郵便番号
        private string mstrIryouAddress= "";    //医療機関等所在地
        private string mstrIryouTelNo = "";     //医療機関等電話番号

        private string mstrMadoKubun = "";      //窓口負担区分
        private string mstrMadoGaku = "";       //窓口負担額
        private string mstrMadoRate = "";       //窓口負担率
        private string mstrMadoMaxGaku = "";    //窓口負担上限額
        private string mstrTanka = "";          //単価
        private string mstrRate = "";           //支払割合
        private string mstrJissiPoint = "";     //実施済ポイント数
        private string mstrKeikakuPoint = "";   //計画上ポイント数
        private string mstrSanteiGaku = "";     //算定金額
        private string mstrFutanJyoukyou = "";  //徴収状況
        private string mstrFutanGaku = "";      //負担金額
        private string mstrSeikyuGaku = "";     //請求金額

        #endregion

    }
}
