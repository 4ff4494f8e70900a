namespace SimpleSerpScraper
{
    partial class Dashboard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard));
            this.TabControl = new System.Windows.Forms.TabControl();
            this.QueriesTab = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.QueriesTextBox = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PagesComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ResultsComboBox = new System.Windows.Forms.ComboBox();
            this.DelayComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CountryComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ProxiesPage = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ProxiesTextBox = new System.Windows.Forms.RichTextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ScrapeButton = new System.Windows.Forms.Button();
            this.BottomStatusStrip = new System.Windows.Forms.StatusStrip();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.TabControl.SuspendLayout();
            this.QueriesTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ProxiesPage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.BottomStatusStrip.SuspendLayout();
            this.MainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.QueriesTab);
            this.TabControl.Controls.Add(this.ProxiesPage);
            this.TabControl.Location = new System.Drawing.Point(10, 35);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(428, 391);
            this.TabControl.TabIndex = 1;
            // 
            // QueriesTab
            // 
            this.QueriesTab.Controls.Add(this.groupBox3);
            this.QueriesTab.Controls.Add(this.groupBox2);
            this.QueriesTab.Location = new System.Drawing.Point(4, 22);
            this.QueriesTab.Name = "QueriesTab";
            this.QueriesTab.Padding = new System.Windows.Forms.Padding(3);
            this.QueriesTab.Size = new System.Drawing.Size(420, 365);
            this.QueriesTab.TabIndex = 0;
            this.QueriesTab.Text = " Prospect ";
            this.QueriesTab.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.QueriesTextBox);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Location = new System.Drawing.Point(9, 94);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 262);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Search Queries";
            // 
            // QueriesTextBox
            // 
            this.QueriesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QueriesTextBox.DetectUrls = false;
            this.QueriesTextBox.Location = new System.Drawing.Point(11, 23);
            this.QueriesTextBox.Name = "QueriesTextBox";
            this.QueriesTextBox.Size = new System.Drawing.Size(374, 223);
            this.QueriesTextBox.TabIndex = 0;
            this.QueriesTextBox.Text = "";
            this.QueriesTextBox.TextChanged += new System.EventHandler(this.QueriesTextBox_TextChanged_1);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(9, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 231);
            this.panel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.PagesComboBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.ResultsComboBox);
            this.groupBox2.Controls.Add(this.DelayComboBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.CountryComboBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(9, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 79);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Google";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(197, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Number of Pages:";
            // 
            // PagesComboBox
            // 
            this.PagesComboBox.FormattingEnabled = true;
            this.PagesComboBox.Location = new System.Drawing.Point(294, 47);
            this.PagesComboBox.Name = "PagesComboBox";
            this.PagesComboBox.Size = new System.Drawing.Size(92, 21);
            this.PagesComboBox.TabIndex = 8;
            this.PagesComboBox.SelectedIndexChanged += new System.EventHandler(this.PagesComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(192, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Number of Results:";
            // 
            // ResultsComboBox
            // 
            this.ResultsComboBox.FormattingEnabled = true;
            this.ResultsComboBox.Location = new System.Drawing.Point(294, 20);
            this.ResultsComboBox.Name = "ResultsComboBox";
            this.ResultsComboBox.Size = new System.Drawing.Size(92, 21);
            this.ResultsComboBox.TabIndex = 6;
            this.ResultsComboBox.SelectedIndexChanged += new System.EventHandler(this.ResultsComboBox_SelectedIndexChanged);
            // 
            // DelayComboBox
            // 
            this.DelayComboBox.FormattingEnabled = true;
            this.DelayComboBox.Location = new System.Drawing.Point(64, 46);
            this.DelayComboBox.Name = "DelayComboBox";
            this.DelayComboBox.Size = new System.Drawing.Size(121, 21);
            this.DelayComboBox.TabIndex = 4;
            this.DelayComboBox.SelectedIndexChanged += new System.EventHandler(this.DelayComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Delay:";
            // 
            // CountryComboBox
            // 
            this.CountryComboBox.FormattingEnabled = true;
            this.CountryComboBox.Location = new System.Drawing.Point(64, 20);
            this.CountryComboBox.Name = "CountryComboBox";
            this.CountryComboBox.Size = new System.Drawing.Size(121, 21);
            this.CountryComboBox.TabIndex = 1;
            this.CountryComboBox.SelectedIndexChanged += new System.EventHandler(this.CountryComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Country:";
            // 
            // ProxiesPage
            // 
            this.ProxiesPage.Controls.Add(this.label15);
            this.ProxiesPage.Controls.Add(this.label12);
            this.ProxiesPage.Controls.Add(this.panel2);
            this.ProxiesPage.Location = new System.Drawing.Point(4, 22);
            this.ProxiesPage.Name = "ProxiesPage";
            this.ProxiesPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProxiesPage.Size = new System.Drawing.Size(420, 365);
            this.ProxiesPage.TabIndex = 1;
            this.ProxiesPage.Text = " Proxies ";
            this.ProxiesPage.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(394, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "or in this format for credital based proxies 255.255.255.255:80:username:password" +
    "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(276, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Enter your proxies here in this format 255.255.255.255:80";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ProxiesTextBox);
            this.panel2.Location = new System.Drawing.Point(7, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(407, 330);
            this.panel2.TabIndex = 1;
            // 
            // ProxiesTextBox
            // 
            this.ProxiesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProxiesTextBox.Location = new System.Drawing.Point(3, 3);
            this.ProxiesTextBox.Name = "ProxiesTextBox";
            this.ProxiesTextBox.Size = new System.Drawing.Size(399, 322);
            this.ProxiesTextBox.TabIndex = 0;
            this.ProxiesTextBox.Text = "";
            // 
            // CancelButton
            // 
            this.CancelButton.Enabled = false;
            this.CancelButton.Location = new System.Drawing.Point(280, 430);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 24);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ScrapeButton
            // 
            this.ScrapeButton.Enabled = false;
            this.ScrapeButton.Location = new System.Drawing.Point(360, 430);
            this.ScrapeButton.Name = "ScrapeButton";
            this.ScrapeButton.Size = new System.Drawing.Size(75, 24);
            this.ScrapeButton.TabIndex = 3;
            this.ScrapeButton.Text = "Scrape";
            this.ScrapeButton.UseVisualStyleBackColor = true;
            this.ScrapeButton.Click += new System.EventHandler(this.ScrapeButton_Click);
            // 
            // BottomStatusStrip
            // 
            this.BottomStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar,
            this.StatusLabel});
            this.BottomStatusStrip.Location = new System.Drawing.Point(0, 460);
            this.BottomStatusStrip.Name = "BottomStatusStrip";
            this.BottomStatusStrip.Size = new System.Drawing.Size(447, 22);
            this.BottomStatusStrip.TabIndex = 5;
            this.BottomStatusStrip.Text = "statusStrip1";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(50, 16);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(48, 17);
            this.StatusLabel.Text = "Ready...";
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip.Name = "MainMenuStrip";
            this.MainMenuStrip.Size = new System.Drawing.Size(447, 24);
            this.MainMenuStrip.TabIndex = 6;
            this.MainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(8, 434);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(185, 13);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Developed by the altario.com team";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 482);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.BottomStatusStrip);
            this.Controls.Add(this.MainMenuStrip);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ScrapeButton);
            this.Controls.Add(this.TabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Dashboard";
            this.TabControl.ResumeLayout(false);
            this.QueriesTab.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ProxiesPage.ResumeLayout(false);
            this.ProxiesPage.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.BottomStatusStrip.ResumeLayout(false);
            this.BottomStatusStrip.PerformLayout();
            this.MainMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage QueriesTab;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox QueriesTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox PagesComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ResultsComboBox;
        private System.Windows.Forms.ComboBox DelayComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CountryComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage ProxiesPage;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox ProxiesTextBox;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button ScrapeButton;
        private System.Windows.Forms.StatusStrip BottomStatusStrip;
        private System.Windows.Forms.MenuStrip MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripProgressBar ProgressBar;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
