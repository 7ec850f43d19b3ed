namespace ServiceHelper
{
    partial class frmSelectDestVersion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlbottom = new System.Windows.Forms.Panel();
            this.btnCancel = new ZKTimeNet.UI.Base.SimpleButton();
            this.btnOK = new ZKTimeNet.UI.Base.SimpleButton();
            this.panContent = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollContent = new DevExpress.XtraEditors.XtraScrollableControl();
            this.chk7DaysWithoutCheck = new System.Windows.Forms.CheckBox();
            this.cmbSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlbottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
            this.panContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlbottom
            // 
            this.pnlbottom.Controls.Add(this.btnCancel);
            this.pnlbottom.Controls.Add(this.btnOK);
            this.pnlbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbottom.Location = new System.Drawing.Point(3, 344);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new System.Drawing.Size(467, 73);
            this.pnlbottom.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(309, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(27, 19);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panContent
            // 
            this.panContent.AllowTouchScroll = true;
            this.panContent.Controls.Add(this.xtraScrollContent);
            this.panContent.Location = new System.Drawing.Point(30, 64);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(409, 247);
            this.panContent.TabIndex = 14;
            // 
            // xtraScrollContent
            // 
            this.xtraScrollContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.xtraScrollContent.Appearance.Options.UseBackColor = true;
            this.xtraScrollContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollContent.Location = new System.Drawing.Point(2, 2);
            this.xtraScrollContent.Name = "xtraScrollContent";
            this.xtraScrollContent.Size = new System.Drawing.Size(405, 243);
            this.xtraScrollContent.TabIndex = 15;
            // 
            // chk7DaysWithoutCheck
            // 
            this.chk7DaysWithoutCheck.AutoSize = true;
            this.chk7DaysWithoutCheck.Location = new System.Drawing.Point(424, 321);
            this.chk7DaysWithoutCheck.Name = "chk7DaysWithoutCheck";
            this.chk7DaysWithoutCheck.Size = new System.Drawing.Size(15, 14);
            this.chk7DaysWithoutCheck.TabIndex = 15;
            this.chk7DaysWithoutCheck.UseVisualStyleBackColor = true;
            this.chk7DaysWithoutCheck.Visible = false;
            // 
            // cmbSelect
            // 
            this.cmbSelect.Location = new System.Drawing.Point(247, 315);
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSelect.Properties.Items.AddRange(new object[] {
            "never",
            "always",
            "week ",
            "month"});
            this.cmbSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSelect.Size = new System.Drawing.Size(190, 20);
            this.cmbSelect.TabIndex = 16;
            // 
            // frmSelectDestVersion
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 420);
            this.Controls.Add(this.cmbSelect);
            this.Controls.Add(this.chk7DaysWithoutCheck);
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.pnlbottom);
            this.Name = "frmSelectDestVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDestVersion_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectDestVersion_Load);
            this.Controls.SetChildIndex(this.pnlbottom, 0);
            this.Controls.SetChildIndex(this.panContent, 0);
            this.Controls.SetChildIndex(this.chk7DaysWithoutCheck, 0);
            this.Controls.SetChildIndex(this.cmbSelect, 0);
            this.pnlbottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
            this.panContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlbottom;
        private ZKTimeNet.UI.Base.SimpleButton btnCancel;
        private ZKTimeNet.UI.Base.SimpleButton btnOK;
        private DevExpress.XtraEditors.PanelControl panContent;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollContent;
        private System.Windows.Forms.CheckBox chk7DaysWithoutCheck;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelect;
    }
}
