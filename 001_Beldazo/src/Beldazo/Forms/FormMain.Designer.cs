using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using Beldazo.PressureDevices;
using Beldazo.Datalogger;
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using Beldazo.Dataframes;

namespace Beldazo.Forms
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.ucDm01Communication = new Beldazo.PressureDevices.UCDm01();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCommunication = new System.Windows.Forms.TabPage();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.menuStripTop = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.menuStripTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ucDm01Communication);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(628, 485);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(628, 531);
            this.toolStripContainer1.TabIndex = 32;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStripTop);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusInfo,
            this.toolStripStatusLabelInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(628, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // toolStripStatusInfo
            // 
            this.toolStripStatusInfo.AutoSize = false;
            this.toolStripStatusInfo.Name = "toolStripStatusInfo";
            this.toolStripStatusInfo.Size = new System.Drawing.Size(250, 17);
            this.toolStripStatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(95, 17);
            this.toolStripStatusLabelInfo.Text = "V2.1 - 23.05.2013";
            // 
            // ucDm01Communication
            // 
            this.ucDm01Communication.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucDm01Communication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDm01Communication.Location = new System.Drawing.Point(0, 21);
            this.ucDm01Communication.Name = "ucDm01Communication";
            this.ucDm01Communication.Size = new System.Drawing.Size(628, 464);
            this.ucDm01Communication.TabIndex = 0;

            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCommunication);
            this.tabControl1.Controls.Add(this.tabPageConfiguration);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(628, 21);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageCommunication
            // 
            this.tabPageCommunication.BackColor = System.Drawing.Color.Transparent;
            this.tabPageCommunication.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommunication.Name = "tabPageCommunication";
            this.tabPageCommunication.Size = new System.Drawing.Size(620, 0);
            this.tabPageCommunication.TabIndex = 2;
            this.tabPageCommunication.Text = "Communication";
            this.tabPageCommunication.UseVisualStyleBackColor = true;
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.tabPageConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Size = new System.Drawing.Size(620, 0);
            this.tabPageConfiguration.TabIndex = 1;
            this.tabPageConfiguration.Text = "Configuration";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            // 
            // menuStripTop
            // 
            this.menuStripTop.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.settingsToolStripMenuItemSettings,
            this.infoToolStripMenuItemInfo});
            this.menuStripTop.Location = new System.Drawing.Point(0, 0);
            this.menuStripTop.Name = "menuStripTop";
            this.menuStripTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStripTop.Size = new System.Drawing.Size(628, 24);
            this.menuStripTop.TabIndex = 0;
            this.menuStripTop.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItemFile.Text = "File";
            // 
            // exitToolStripMenuItemExit
            // 
            this.exitToolStripMenuItemExit.Name = "exitToolStripMenuItemExit";
            this.exitToolStripMenuItemExit.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItemExit.Text = "Exit";
            this.exitToolStripMenuItemExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItemSettings
            // 
            this.settingsToolStripMenuItemSettings.Name = "settingsToolStripMenuItemSettings";
            this.settingsToolStripMenuItemSettings.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItemSettings.Text = "Settings";
            this.settingsToolStripMenuItemSettings.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItemInfo
            // 
            this.infoToolStripMenuItemInfo.Name = "infoToolStripMenuItemInfo";
            this.infoToolStripMenuItemInfo.Size = new System.Drawing.Size(39, 20);
            this.infoToolStripMenuItemInfo.Text = "Info";
            this.infoToolStripMenuItemInfo.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(628, 531);
            this.Controls.Add(this.toolStripContainer1);
            this.MainMenuStrip = this.menuStripTop;
            this.Name = "FormMain";
            this.Text = "BD|LOG";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.menuStripTop.ResumeLayout(false);
            this.menuStripTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        BindingList<DataValue> bindingList = new BindingList<DataValue>();
        FormSettings formSettings;

        private ToolStripContainer toolStripContainer1;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusInfo;
        private MenuStrip menuStripTop;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem exitToolStripMenuItemExit;
        private ToolStripMenuItem settingsToolStripMenuItemSettings;
        private ToolStripStatusLabel toolStripStatusLabelInfo;
        private TabControl tabControl1;
        private TabPage tabPageCommunication;
        private Beldazo.PressureDevices.UCDm01 ucDm01Communication;
        private TabPage tabPageConfiguration;
        private ToolStripMenuItem infoToolStripMenuItemInfo;
        public bool GraphInitialized = false;
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();

    }
}
