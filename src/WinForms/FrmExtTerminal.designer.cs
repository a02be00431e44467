namespace ZenlaZa.WinForms
{
    partial class FrmExtTerminal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExtTerminal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupxs = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btInital = new System.Windows.Forms.Button();
            this.btWrite = new System.Windows.Forms.Button();
            this.btRead = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupxs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupxs
            // 
            this.groupxs.AccessibleDescription = null;
            this.groupxs.AccessibleName = null;
            resources.ApplyResources(this.groupxs, "groupxs");
            this.groupxs.BackgroundImage = null;
            this.groupxs.Controls.Add(this.dataGridView1);
            this.groupxs.Font = null;
            this.groupxs.Name = "groupxs";
            this.groupxs.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AccessibleDescription = null;
            this.dataGridView1.AccessibleName = null;
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BackgroundImage = null;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Font = null;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnWidthChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // btInital
            // 
            this.btInital.AccessibleDescription = null;
            this.btInital.AccessibleName = null;
            resources.ApplyResources(this.btInital, "btInital");
            this.btInital.BackgroundImage = null;
            this.btInital.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btInital.Name = "btInital";
            this.btInital.UseVisualStyleBackColor = true;
            this.btInital.Click += new System.EventHandler(this.btInital_Click);
            // 
            // btWrite
            // 
            this.btWrite.AccessibleDescription = null;
            this.btWrite.AccessibleName = null;
            resources.ApplyResources(this.btWrite, "btWrite");
            this.btWrite.BackgroundImage = null;
            this.btWrite.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btWrite.Name = "btWrite";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // btRead
            // 
            this.btRead.AccessibleDescription = null;
            this.btRead.AccessibleName = null;
            resources.ApplyResources(this.btRead, "btRead");
            this.btRead.BackgroundImage = null;
            this.btRead.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btRead.Name = "btRead";
            this.btRead.UseVisualStyleBackColor = true;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmExtTerminal
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btInital);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.btRead);
            this.Controls.Add(this.groupxs);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "FrmExtTerminal";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmExtTerminal_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExtTerminal_FormClosing);
            this.groupxs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupxs;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btInital;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.Button btRead;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private ushort[] Buffer;
        private System.Windows.Forms.ComboBox cm_Temp;
        private System.Collections.ArrayList PortSelect;
        private readonly string[] SignalName_Total = { "COIN", "V-CMP", "TGON", "S-RDY", "CLT", "VLT", "BK", "WARN", "NEAR", "ALM", "Z" };
        private readonly short ExportAddress=1308;
        private string[] PortSignalSet_Enable;
        private string[] PortSignalSet = { "0",
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI1PositiveSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI1InvertedSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI2PositiveSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI2InvertedSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI3PositiveSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI3InvertedSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI4PositiveSignal,
            ZenlaZa.MainClass.Language.lang_FrmExtTerminal.SI4InvertedSignal };
    }
}
