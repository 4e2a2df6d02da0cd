namespace selleMex
{
    partial class FormOptions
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
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageIpaddr = new System.Windows.Forms.TabPage();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxIpAddr = new System.Windows.Forms.TextBox();
            this.listBoxIpAddr = new System.Windows.Forms.ListBox();
            this.tabPageSnmp = new System.Windows.Forms.TabPage();
            this.textBoxRetry = new System.Windows.Forms.TextBox();
            this.labelRetry = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxWriteCommunity = new System.Windows.Forms.TextBox();
            this.labelWriteCommunity = new System.Windows.Forms.Label();
            this.textBoxReadCommunity = new System.Windows.Forms.TextBox();
            this.labelReadCommunity = new System.Windows.Forms.Label();
            this.tabPageView = new System.Windows.Forms.TabPage();
            this.labelHideItems = new System.Windows.Forms.Label();
            this.labelShowItems = new System.Windows.Forms.Label();
            this.buttonListHide = new System.Windows.Forms.Button();
            this.buttonListShow = new System.Windows.Forms.Button();
            this.listBoxHide = new System.Windows.Forms.ListBox();
            this.listBoxShow = new System.Windows.Forms.ListBox();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.textBoxRefresh = new System.Windows.Forms.TextBox();
            this.labelRefreshPeriod = new System.Windows.Forms.Label();
            this.labelLimitLogCount = new System.Windows.Forms.Label();
            this.textBoxLimitLogCount = new System.Windows.Forms.TextBox();
            this.labelLogPath = new System.Windows.Forms.Label();
            this.checkBoxEnableLog = new System.Windows.Forms.CheckBox();
            this.buttonBrowDir = new System.Windows.Forms.Button();
            this.textBoxLogPath = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlOptions.SuspendLayout();
            this.tabPageIpaddr.SuspendLayout();
            this.tabPageSnmp.SuspendLayout();
            this.tabPageView.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageIpaddr);
            this.tabControlOptions.Controls.Add(this.tabPageSnmp);
            this.tabControlOptions.Controls.Add(this.tabPageView);
            this.tabControlOptions.Controls.Add(this.tabPageOther);
            this.tabControlOptions.Location = new System.Drawing.Point(13, 13);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(309, 208);
            this.tabControlOptions.TabIndex = 0;
            // 
            // tabPageIpaddr
            // 
            this.tabPageIpaddr.Controls.Add(this.buttonDown);
            this.tabPageIpaddr.Controls.Add(this.buttonUp);
            this.tabPageIpaddr.Controls.Add(this.buttonDel);
            this.tabPageIpaddr.Controls.Add(this.buttonAdd);
            this.tabPageIpaddr.Controls.Add(this.textBoxIpAddr);
            this.tabPageIpaddr.Controls.Add(this.listBoxIpAddr);
            this.tabPageIpaddr.Location = new System.Drawing.Point(4, 22);
            this.tabPageIpaddr.Name = "tabPageIpaddr";
            this.tabPageIpaddr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIpaddr.Size = new System.Drawing.Size(301, 182);
            this.tabPageIpaddr.TabIndex = 1;
            this.tabPageIpaddr.Text = "Redbox";
            this.tabPageIpaddr.UseVisualStyleBackColor = true;
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(174, 119);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(80, 23);
            this.buttonDown.TabIndex = 5;
            this.buttonDown.Text = "Move Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(174, 90);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(80, 23);
            this.buttonUp.TabIndex = 4;
            this.buttonUp.Text = "Move Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(174, 33);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(80, 23);
            this.buttonDel.TabIndex = 3;
            this.buttonDel.Text = "Del IP";
            this.buttonDel.UseVisualStyleBackColor = true;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(174, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(80, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add IP";
            this.buttonAdd.UseVisualStyleBackColor = true;
            // 
            // textBoxIpAddr
            // 
            this.textBoxIpAddr.Location = new System.Drawing.Point(7, 4);
            this.textBoxIpAddr.Name = "textBoxIpAddr";
            this.textBoxIpAddr.Size = new System.Drawing.Size(161, 20);
            this.textBoxIpAddr.TabIndex = 0;
            // 
            // listBoxIpAddr
            // 
            this.listBoxIpAddr.FormattingEnabled = true;
            this.listBoxIpAddr.Location = new System.Drawing.Point(6, 32);
            this.listBoxIpAddr.Name = "listBoxIpAddr";
            this.listBoxIpAddr.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxIpAddr.Size = new System.Drawing.Size(162, 147);
            this.listBoxIpAddr.TabIndex = 1;
            // 
            // tabPageSnmp
            // 
            this.tabPageSnmp.Controls.Add(this.textBoxRetry);
            this.tabPageSnmp.Controls.Add(this.labelRetry);
            this.tabPageSnmp.Controls.Add(this.textBoxTimeout);
            this.tabPageSnmp.Controls.Add(this.labelTimeout);
            this.tabPageSnmp.Controls.Add(this.textBoxPort);
            this.tabPageSnmp.Controls.Add(this.labelPort);
            this.tabPageSnmp.Controls.Add(this.textBoxWriteCommunity);
            this.tabPageSnmp.Controls.Add(this.labelWriteCommunity);
            this.tabPageSnmp.Controls.Add(this.textBoxReadCommunity);
            this.tabPageSnmp.Controls.Add(this.labelReadCommunity);
            this.tabPageSnmp.Location = new System.Drawing.Point(4, 22);
            this.tabPageSnmp.Name = "tabPageSnmp";
            this.tabPageSnmp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSnmp.Size = new System.Drawing.Size(301, 182);
            this.tabPageSnmp.TabIndex = 0;
            this.tabPageSnmp.Text = "SNMP";
            this.tabPageSnmp.UseVisualStyleBackColor = true;
            // 
            // textBoxRetry
            // 
            this.textBoxRetry.Location = new System.Drawing.Point(99, 110);
            this.textBoxRetry.MaxLength = 9;
            this.textBoxRetry.Name = "textBoxRetry";
            this.textBoxRetry.Size = new System.Drawing.Size(100, 20);
            this.textBoxRetry.TabIndex = 9;
            this.textBoxRetry.Text = "0";
            // 
            // labelRetry
            // 
            this.labelRetry.AutoSize = true;
            this.labelRetry.Location = new System.Drawing.Point(7, 113);
            this.labelRetry.Name = "labelRetry";
            this.labelRetry.Size = new System.Drawing.Size(32, 13);
            this.labelRetry.TabIndex = 8;
            this.labelRetry.Text = "Retry";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(99, 84);
            this.textBoxTimeout.MaxLength = 7;
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(100, 20);
            this.textBoxTimeout.TabIndex = 7;
            this.textBoxTimeout.Text = "2";
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(7, 87);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(59, 13);
            this.labelTimeout.TabIndex = 6;
            this.labelTimeout.Text = "Timeout (s)";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(99, 58);
            this.textBoxPort.MaxLength = 5;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(100, 20);
            this.textBoxPort.TabIndex = 5;
            this.textBoxPort.Text = "161";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(7, 61);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 4;
            this.labelPort.Text = "Port";
            // 
            // textBoxWriteCommunity
            // 
            this.textBoxWriteCommunity.Location = new System.Drawing.Point(99, 32);
            this.textBoxWriteCommunity.MaxLength = 32;
            this.textBoxWriteCommunity.Name = "textBoxWriteCommunity";
            this.textBoxWriteCommunity.PasswordChar = '*';
            this.textBoxWriteCommunity.Size = new System.Drawing.Size(100, 20);
            this.textBoxWriteCommunity.TabIndex = 3;
            this.textBoxWriteCommunity.Text = "private";
            // 
            // labelWriteCommunity
            // 
            this.labelWriteCommunity.AutoSize = true;
            this.labelWriteCommunity.Location = new System.Drawing.Point(7, 35);
            this.labelWriteCommunity.Name = "labelWriteCommunity";
            this.labelWriteCommunity.Size = new System.Drawing.Size(85, 13);
            this.labelWriteCommunity.TabIndex = 2;
            this.labelWriteCommunity.Text = "Write community";
            // 
            // textBoxReadCommunity
            // 
            this.textBoxReadCommunity.Location = new System.Drawing.Point(99, 6);
            this.textBoxReadCommunity.MaxLength = 32;
            this.textBoxReadCommunity.Name = "textBoxReadCommunity";
            this.textBoxReadCommunity.PasswordChar = '*';
            this.textBoxReadCommunity.Size = new System.Drawing.Size(100, 20);
            this.textBoxReadCommunity.TabIndex = 1;
            this.textBoxReadCommunity.Text = "public";
            // 
            // labelReadCommunity
            // 
            this.labelReadCommunity.AutoSize = true;
            this.labelReadCommunity.Location = new System.Drawing.Point(6, 9);
            this.labelReadCommunity.Name = "labelReadCommunity";
            this.labelReadCommunity.Size = new System.Drawing.Size(86, 13);
            this.labelReadCommunity.TabIndex = 0;
            this.labelReadCommunity.Text = "Read community";
            // 
            // tabPageView
            // 
            this.tabPageView.Controls.Add(this.labelHideItems);
            this.tabPageView.Controls.Add(this.labelShowItems);
            this.tabPageView.Controls.Add(this.buttonListHide);
            this.tabPageView.Controls.Add(this.buttonListShow);
            this.tabPageView.Controls.Add(this.listBoxHide);
            this.tabPageView.Controls.Add(this.listBoxShow);
            this.tabPageView.Location = new System.Drawing.Point(4, 22);
            this.tabPageView.Name = "tabPageView";
            this.tabPageView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageView.Size = new System.Drawing.Size(301, 182);
            this.tabPageView.TabIndex = 3;
            this.tabPageView.Text = "View";
            this.tabPageView.UseVisualStyleBackColor = true;
            // 
            // labelHideItems
            // 
            this.labelHideItems.AutoSize = true;
            this.labelHideItems.Location = new System.Drawing.Point(168, 4);
            this.labelHideItems.Name = "labelHideItems";
            this.labelHideItems.Size = new System.Drawing.Size(65, 13);
            this.labelHideItems.TabIndex = 6;
            this.labelHideItems.Text = "Hide item(s):";
            // 
            // labelShowItems
            // 
            this.labelShowItems.AutoSize = true;
            this.labelShowItems.Location = new System.Drawing.Point(7, 4);
            this.labelShowItems.Name = "labelShowItems";
            this.labelShowItems.Size = new System.Drawing.Size(70, 13);
            this.labelShowItems.TabIndex = 5;
            this.labelShowItems.Text = "Show item(s):";
            // 
            // buttonListHide
            // 
            this.buttonListHide.Location = new System.Drawing.Point(133, 60);
            this.buttonListHide.Name = "buttonListHide";
            this.buttonListHide.Size = new System.Drawing.Size(32, 23);
            this.buttonListHide.TabIndex = 3;
            this.buttonListHide.Text = "-->";
            this.buttonListHide.UseVisualStyleBackColor = true;
            // 
            // buttonListShow
            // 
            this.buttonListShow.Location = new System.Drawing.Point(133, 89);
            this.buttonListShow.Name = "buttonListShow";
            this.buttonListShow.Size = new System.Drawing.Size(32, 23);
            this.buttonListShow.TabIndex = 4;
            this.buttonListShow.Text = "<--";
            this.buttonListShow.UseVisualStyleBackColor = true;
            // 
            // listBoxHide
            // 
            this.listBoxHide.FormattingEnabled = true;
            this.listBoxHide.Location = new System.Drawing.Point(171, 19);
            this.listBoxHide.Name = "listBoxHide";
            this.listBoxHide.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxHide.Size = new System.Drawing.Size(120, 160);
            this.listBoxHide.TabIndex = 1;
            // 
            // listBoxShow
            // 
            this.listBoxShow.FormattingEnabled = true;
            this.listBoxShow.Location = new System.Drawing.Point(7, 20);
            this.listBoxShow.Name = "listBoxShow";
            this.listBoxShow.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxShow.Size = new System.Drawing.Size(120, 160);
            this.listBoxShow.TabIndex = 0;
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.textBoxRefresh);
            this.tabPageOther.Controls.Add(this.labelRefreshPeriod);
            this.tabPageOther.Controls.Add(this.labelLimitLogCount);
            this.tabPageOther.Controls.Add(this.textBoxLimitLogCount);
            this.tabPageOther.Controls.Add(this.labelLogPath);
            this.tabPageOther.Controls.Add(this.checkBoxEnableLog);
            this.tabPageOther.Controls.Add(this.buttonBrowDir);
            this.tabPageOther.Controls.Add(this.textBoxLogPath);
            this.tabPageOther.Location = new System.Drawing.Point(4, 22);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOther.Size = new System.Drawing.Size(301, 182);
            this.tabPageOther.TabIndex = 2;
            this.tabPageOther.Text = "Other";
            this.tabPageOther.UseVisualStyleBackColor = true;
            // 
            // textBoxRefresh
            // 
            this.textBoxRefresh.Location = new System.Drawing.Point(188, 6);
            this.textBoxRefresh.MaxLength = 3;
            this.textBoxRefresh.Name = "textBoxRefresh";
            this.textBoxRefresh.Size = new System.Drawing.Size(66, 20);
            this.textBoxRefresh.TabIndex = 0;
            this.textBoxRefresh.Text = "10";
            // 
            // labelRefreshPeriod
            // 
            this.labelRefreshPeriod.AutoSize = true;
            this.labelRefreshPeriod.Location = new System.Drawing.Point(6, 9);
            this.labelRefreshPeriod.Name = "labelRefreshPeriod";
            this.labelRefreshPeriod.Size = new System.Drawing.Size(143, 13);
            this.labelRefreshPeriod.TabIndex = 7;
            this.labelRefreshPeriod.Text = "Refresh Period ( 1~300 sec):";
            // 
            // labelLimitLogCount
            // 
            this.labelLimitLogCount.AutoSize = true;
            this.labelLimitLogCount.Location = new System.Drawing.Point(3, 67);
            this.labelLimitLogCount.Name = "labelLimitLogCount";
            this.labelLimitLogCount.Size = new System.Drawing.Size(169, 13);
            this.labelLimitLogCount.TabIndex = 6;
            this.labelLimitLogCount.Text = "Limit log count per file (0 is unlimit):";
            // 
            // textBoxLimitLogCount
            // 
            this.textBoxLimitLogCount.Location = new System.Drawing.Point(188, 64);
            this.textBoxLimitLogCount.MaxLength = 10;
            this.textBoxLimitLogCount.Name = "textBoxLimitLogCount";
            this.textBoxLimitLogCount.Size = new System.Drawing.Size(66, 20);
            this.textBoxLimitLogCount.TabIndex = 2;
            this.textBoxLimitLogCount.Text = "0";
            // 
            // labelLogPath
            // 
            this.labelLogPath.AutoSize = true;
            this.labelLogPath.Location = new System.Drawing.Point(3, 91);
            this.labelLogPath.Name = "labelLogPath";
            this.labelLogPath.Size = new System.Drawing.Size(53, 13);
            this.labelLogPath.TabIndex = 3;
            this.labelLogPath.Text = "Log Path:";
            // 
            // checkBoxEnableLog
            // 
            this.checkBoxEnableLog.AutoSize = true;
            this.checkBoxEnableLog.Location = new System.Drawing.Point(6, 41);
            this.checkBoxEnableLog.Name = "checkBoxEnableLog";
            this.checkBoxEnableLog.Size = new System.Drawing.Size(80, 17);
            this.checkBoxEnableLog.TabIndex = 1;
            this.checkBoxEnableLog.Text = "Enable Log";
            this.checkBoxEnableLog.UseVisualStyleBackColor = true;
            // 
            // buttonBrowDir
            // 
            this.buttonBrowDir.Location = new System.Drawing.Point(266, 104);
            this.buttonBrowDir.Name = "buttonBrowDir";
            this.buttonBrowDir.Size = new System.Drawing.Size(29, 23);
            this.buttonBrowDir.TabIndex = 4;
            this.buttonBrowDir.Text = "...";
            this.buttonBrowDir.UseVisualStyleBackColor = true;
            // 
            // textBoxLogPath
            // 
            this.textBoxLogPath.Location = new System.Drawing.Point(6, 107);
            this.textBoxLogPath.Name = "textBoxLogPath";
            this.textBoxLogPath.Size = new System.Drawing.Size(254, 20);
            this.textBoxLogPath.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(166, 227);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(247, 227);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 262);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageIpaddr.ResumeLayout(false);
            this.tabPageIpaddr.PerformLayout();
            this.tabPageSnmp.ResumeLayout(false);
            this.tabPageSnmp.PerformLayout();
            this.tabPageView.ResumeLayout(false);
            this.tabPageView.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageSnmp;
        private System.Windows.Forms.TabPage tabPageIpaddr;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxReadCommunity;
        private System.Windows.Forms.Label labelReadCommunity;
        private System.Windows.Forms.TextBox textBoxWriteCommunity;
        private System.Windows.Forms.Label labelWriteCommunity;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxRetry;
        private System.Windows.Forms.Label labelRetry;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TextBox textBoxIpAddr;
        private System.Windows.Forms.ListBox listBoxIpAddr;
        private System.Windows.Forms.TabPage tabPageView;
        private System.Windows.Forms.ListBox listBoxHide;
        private System.Windows.Forms.ListBox listBoxShow;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.TextBox textBoxRefresh;
        private System.Windows.Forms.Label labelRefreshPeriod;
        private System.Windows.Forms.Label labelLimitLogCount;
        private System.Windows.Forms.TextBox textBoxLimitLogCount;
        private System.Windows.Forms.Label labelLogPath;
        private System.Windows.Forms.CheckBox checkBoxEnableLog;
        private System.Windows.Forms.Button buttonBrowDir;
        private System.Windows.Forms.TextBox textBoxLogPath;
        private System.Windows.Forms.Button buttonListHide;
        private System.Windows.Forms.Button buttonListShow;
        private System.Windows.Forms.Label labelHideItems;
        private System.Windows.Forms.Label labelShowItems;
    }
}
