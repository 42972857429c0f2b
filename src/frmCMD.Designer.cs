namespace NetworkSimulator
{
    partial class frmCMD
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtCMD;
        private System.Windows.Forms.ListBox lstCommandList;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCMD));
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtCMD = new System.Windows.Forms.TextBox();
            this.lstCommandList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.White;
            this.lbl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl1.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(0, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Padding = new System.Windows.Forms.Padding(5);
            this.lbl1.Size = new System.Drawing.Size(668, 416);
            this.lbl1.TabIndex = 0;
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // txtCMD
            // 
            this.txtCMD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCMD.Font = new System.Drawing.Font("Lucida Console", 12F);
            this.txtCMD.Location = new System.Drawing.Point(29, 22);
            this.txtCMD.Name = "txtCMD";
            this.txtCMD.Size = new System.Drawing.Size(603, 16);
            this.txtCMD.TabIndex = 1;
            this.txtCMD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCMD_KeyDown_1);
            this.txtCMD.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCMD_KeyUp_1);
            // 
            // lstCommandList
            // 
            this.lstCommandList.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstCommandList.FormattingEnabled = true;
            this.lstCommandList.Items.AddRange(new object[] {
            "ping",
            "ipconfig"});
            this.lstCommandList.Location = new System.Drawing.Point(0, 0);
            this.lstCommandList.Name = "lstCommandList";
            this.lstCommandList.Size = new System.Drawing.Size(120, 416);
            this.lstCommandList.TabIndex = 2;
            this.lstCommandList.Visible = false;
            // 
            // frmCMD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 416);
            this.Controls.Add(this.lstCommandList);
            this.Controls.Add(this.txtCMD);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCMD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Command Prompt";
            this.Load += new System.EventHandler(this.frmCMD_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
