namespace NetworkSimulator
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.PicEvent = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.cms1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.picEvent2 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbConnection = new System.Windows.Forms.ToolStripButton();
            this.tsbConRemove = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.computersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.picSwitch = new System.Windows.Forms.PictureBox();
            this.picEvent3 = new System.Windows.Forms.PictureBox();
            this.picCom = new System.Windows.Forms.PictureBox();
            this.PICTMP = new System.Windows.Forms.PictureBox();
            this.pcbDrawArea = new System.Windows.Forms.PictureBox();
            this.PICSWITCHTMP = new System.Windows.Forms.PictureBox();
            this.tmrLogo = new System.Windows.Forms.Timer(this.components);
            this.cms1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PICTMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDrawArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PICSWITCHTMP)).BeginInit();
            this.SuspendLayout();
            // 
            // PicEvent
            // 
            this.PicEvent.Location = new System.Drawing.Point(2000, 2000);
            this.PicEvent.Name = "PicEvent";
            this.PicEvent.Size = new System.Drawing.Size(28, 27);
            this.PicEvent.TabIndex = 2;
            this.PicEvent.UseVisualStyleBackColor = true;
            this.PicEvent.Visible = false;
            this.PicEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicEvent_MouseDown);
            this.PicEvent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicEvent_MouseMove);
            this.PicEvent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicEvent_MouseUp);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGrid1.Location = new System.Drawing.Point(448, 0);
            this.propertyGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(176, 442);
            this.propertyGrid1.TabIndex = 4;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // cms1
            // 
            this.cms1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsConnect,
            this.toolStripSeparator1,
            this.cmsRemove,
            this.tsmCommand});
            this.cms1.Name = "cms1";
            this.cms1.Size = new System.Drawing.Size(162, 76);
            // 
            // cmsConnect
            // 
            this.cmsConnect.Image = global::NetworkSimulator.Properties.Resources.add;
            this.cmsConnect.Name = "cmsConnect";
            this.cmsConnect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cmsConnect.Size = new System.Drawing.Size(161, 22);
            this.cmsConnect.Text = "Connect";
            this.cmsConnect.Click += new System.EventHandler(this.cmsConnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // cmsRemove
            // 
            this.cmsRemove.Image = global::NetworkSimulator.Properties.Resources.delete;
            this.cmsRemove.Name = "cmsRemove";
            this.cmsRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cmsRemove.Size = new System.Drawing.Size(161, 22);
            this.cmsRemove.Text = "Remove";
            this.cmsRemove.Click += new System.EventHandler(this.cmsRemove_Click);
            // 
            // tsmCommand
            // 
            this.tsmCommand.Name = "tsmCommand";
            this.tsmCommand.Size = new System.Drawing.Size(161, 22);
            this.tsmCommand.Text = "Command";
            this.tsmCommand.Click += new System.EventHandler(this.tsmCommand_Click);
            // 
            // picEvent2
            // 
            this.picEvent2.Location = new System.Drawing.Point(2500, 2500);
            this.picEvent2.Name = "picEvent2";
            this.picEvent2.Size = new System.Drawing.Size(75, 23);
            this.picEvent2.TabIndex = 7;
            this.picEvent2.Text = "button1";
            this.picEvent2.UseVisualStyleBackColor = true;
            this.picEvent2.Click += new System.EventHandler(this.picEvent2_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "nsf";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "nsf";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator3,
            this.tsbRemove,
            this.tsbConnection,
            this.tsbConRemove});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(448, 39);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = global::NetworkSimulator.Properties.Resources._1359322406_document_64;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(36, 36);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::NetworkSimulator.Properties.Resources._1359322416_folder_64;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(36, 36);
            this.tsbOpen.Text = "Open";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::NetworkSimulator.Properties.Resources._1359322437_save_64;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(36, 36);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbRemove
            // 
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemove.Image = global::NetworkSimulator.Properties.Resources._1351284204_gtk_close;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(36, 36);
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsbConnection
            // 
            this.tsbConnection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbConnection.Image = global::NetworkSimulator.Properties.Resources._1351280328_connect_creating;
            this.tsbConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConnection.Name = "tsbConnection";
            this.tsbConnection.Size = new System.Drawing.Size(36, 36);
            this.tsbConnection.Text = "Create Connection";
            this.tsbConnection.Click += new System.EventHandler(this.tsbConnection_Click);
            // 
            // tsbConRemove
            // 
            this.tsbConRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbConRemove.Image = global::NetworkSimulator.Properties.Resources._1351280217_connect_no;
            this.tsbConRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConRemove.Name = "tsbConRemove";
            this.tsbConRemove.Size = new System.Drawing.Size(36, 36);
            this.tsbConRemove.Text = "Connection Remove";
            this.tsbConRemove.Click += new System.EventHandler(this.tsbConRemove_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.connectionsToolStripMenuItem,
            this.computersToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(448, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew,
            this.tsmOpen,
            this.tsmSave,
            this.tsmSaveAs,
            this.toolStripSeparator2,
            this.tsmExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // tsmNew
            // 
            this.tsmNew.Image = global::NetworkSimulator.Properties.Resources._1359322406_document_64;
            this.tsmNew.Name = "tsmNew";
            this.tsmNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmNew.Size = new System.Drawing.Size(177, 22);
            this.tsmNew.Text = "New";
            this.tsmNew.Click += new System.EventHandler(this.tsmNew_Click);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Image = global::NetworkSimulator.Properties.Resources._1359322416_folder_64;
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmOpen.Size = new System.Drawing.Size(177, 22);
            this.tsmOpen.Text = "Open";
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // tsmSave
            // 
            this.tsmSave.Image = global::NetworkSimulator.Properties.Resources._1359322437_save_64;
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmSave.Size = new System.Drawing.Size(177, 22);
            this.tsmSave.Text = "Save";
            this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
            // 
            // tsmSaveAs
            // 
            this.tsmSaveAs.Image = global::NetworkSimulator.Properties.Resources._1359322437_save_64;
            this.tsmSaveAs.Name = "tsmSaveAs";
            this.tsmSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.S)));
            this.tsmSaveAs.Size = new System.Drawing.Size(177, 22);
            this.tsmSaveAs.Text = "Save As";
            this.tsmSaveAs.Click += new System.EventHandler(this.tsmSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(174, 6);
            // 
            // tsmExit
            // 
            this.tsmExit.Image = global::NetworkSimulator.Properties.Resources.delete;
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(177, 22);
            this.tsmExit.Text = "Exit";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // connectionsToolStripMenuItem
            // 
            this.connectionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem1,
            this.removeToolStripMenuItem1});
            this.connectionsToolStripMenuItem.Name = "connectionsToolStripMenuItem";
            this.connectionsToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.connectionsToolStripMenuItem.Text = "&Connections";
            // 
            // createToolStripMenuItem1
            // 
            this.createToolStripMenuItem1.Image = global::NetworkSimulator.Properties.Resources._1351280328_connect_creating;
            this.createToolStripMenuItem1.Name = "createToolStripMenuItem1";
            this.createToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.createToolStripMenuItem1.Text = "Create";
            this.createToolStripMenuItem1.Click += new System.EventHandler(this.createToolStripMenuItem1_Click);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Image = global::NetworkSimulator.Properties.Resources._1351280217_connect_no;
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem1.Text = "Remove";
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.removeToolStripMenuItem1_Click);
            // 
            // computersToolStripMenuItem
            // 
            this.computersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.computersToolStripMenuItem.Name = "computersToolStripMenuItem";
            this.computersToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.computersToolStripMenuItem.Text = "Computer";
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Image = global::NetworkSimulator.Properties.Resources.add;
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.createToolStripMenuItem.Text = "Create";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = global::NetworkSimulator.Properties.Resources.delete;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // picSwitch
            // 
            this.picSwitch.Image = global::NetworkSimulator.Properties.Resources._switch;
            this.picSwitch.Location = new System.Drawing.Point(12, 137);
            this.picSwitch.Name = "picSwitch";
            this.picSwitch.Size = new System.Drawing.Size(128, 64);
            this.picSwitch.TabIndex = 12;
            this.picSwitch.TabStop = false;
            this.picSwitch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSwitch_MouseDown);
            this.picSwitch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSwitch_MouseMove);
            this.picSwitch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSwitch_MouseUp);
            // 
            // picEvent3
            // 
            this.picEvent3.Location = new System.Drawing.Point(2000, 2000);
            this.picEvent3.Name = "picEvent3";
            this.picEvent3.Size = new System.Drawing.Size(100, 50);
            this.picEvent3.TabIndex = 8;
            this.picEvent3.TabStop = false;
            this.picEvent3.DoubleClick += new System.EventHandler(this.picEvent3_DoubleClick);
            // 
            // picCom
            // 
            this.picCom.Image = global::NetworkSimulator.Properties.Resources._1346257369_mycomputer;
            this.picCom.Location = new System.Drawing.Point(12, 66);
            this.picCom.Name = "picCom";
            this.picCom.Size = new System.Drawing.Size(67, 65);
            this.picCom.TabIndex = 0;
            this.picCom.TabStop = false;
            this.picCom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCom_MouseDown);
            this.picCom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCom_MouseMove);
            this.picCom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCom_MouseUp);
            // 
            // PICTMP
            // 
            this.PICTMP.Image = global::NetworkSimulator.Properties.Resources._1346257369_mycomputer;
            this.PICTMP.Location = new System.Drawing.Point(12, 66);
            this.PICTMP.Name = "PICTMP";
            this.PICTMP.Size = new System.Drawing.Size(67, 65);
            this.PICTMP.TabIndex = 5;
            this.PICTMP.TabStop = false;
            // 
            // pcbDrawArea
            // 
            this.pcbDrawArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcbDrawArea.Location = new System.Drawing.Point(0, 0);
            this.pcbDrawArea.Name = "pcbDrawArea";
            this.pcbDrawArea.Size = new System.Drawing.Size(624, 442);
            this.pcbDrawArea.TabIndex = 6;
            this.pcbDrawArea.TabStop = false;
            this.pcbDrawArea.Click += new System.EventHandler(this.pcbDrawArea_Click);
            // 
            // PICSWITCHTMP
            // 
            this.PICSWITCHTMP.Image = global::NetworkSimulator.Properties.Resources._switch;
            this.PICSWITCHTMP.Location = new System.Drawing.Point(12, 137);
            this.PICSWITCHTMP.Name = "PICSWITCHTMP";
            this.PICSWITCHTMP.Size = new System.Drawing.Size(128, 64);
            this.PICSWITCHTMP.TabIndex = 13;
            this.PICSWITCHTMP.TabStop = false;
            // 
            // tmrLogo
            // 
            this.tmrLogo.Enabled = true;
            this.tmrLogo.Interval = 3000;
            this.tmrLogo.Tick += new System.EventHandler(this.tmrLogo_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.picSwitch);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picEvent3);
            this.Controls.Add(this.picEvent2);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.PicEvent);
            this.Controls.Add(this.picCom);
            this.Controls.Add(this.PICTMP);
            this.Controls.Add(this.pcbDrawArea);
            this.Controls.Add(this.PICSWITCHTMP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Network Simulator";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.cms1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PICTMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDrawArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PICSWITCHTMP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picCom;
        private System.Windows.Forms.Button PicEvent;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.PictureBox PICTMP;
        private System.Windows.Forms.ContextMenuStrip cms1;
        private System.Windows.Forms.ToolStripMenuItem cmsConnect;
        private System.Windows.Forms.PictureBox pcbDrawArea;
        private System.Windows.Forms.Button picEvent2;
        private System.Windows.Forms.ToolStripMenuItem cmsRemove;
        private System.Windows.Forms.ToolStripMenuItem tsmCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox picEvent3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbConnection;
        private System.Windows.Forms.ToolStripButton tsbConRemove;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmNew;
        private System.Windows.Forms.ToolStripMenuItem tsmOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmSave;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem connectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem computersToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.PictureBox picSwitch;
        private System.Windows.Forms.PictureBox PICSWITCHTMP;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.Timer tmrLogo;
    }
}
