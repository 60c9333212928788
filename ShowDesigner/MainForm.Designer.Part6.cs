/*
 * Sets the ribbon's file-menu buttons, backstage tab panels, tooltips, status bar and main form,
 * and wires their click, load and drag events to form handlers.
 */
namespace LorvoDex.Designer
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DeviceManager;
    using Microsoft.Win32;
    using Lorvodex.Clip.Editor;
    using LorvoDex.Generic;
    using LorvoDex.Show;
    using LorvoDex.ShowBuilderClient;
    using LorvoDex.Wave;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Ends with EndInit and ResumeLayout calls, so new control settings belong above that
        /// closing block.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // bnSaveAs
            // 
            this.bnSaveAs.ImagePaddingHorizontal = 18;
            this.bnSaveAs.ImagePaddingVertical = 10;
            this.bnSaveAs.KeyTips = "S";
            this.bnSaveAs.Name = "bnSaveAs";
            this.bnSaveAs.Stretch = true;
            this.bnSaveAs.Text = "  Save As";
            this.bnSaveAs.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // bnClose
            // 
            this.bnClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.bnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bnClose.Image = ((System.Drawing.Image)(resources.GetObject("bnClose.Image")));
            this.bnClose.ImagePaddingHorizontal = 18;
            this.bnClose.ImagePaddingVertical = 10;
            this.bnClose.KeyTips = "C";
            this.bnClose.Name = "bnClose";
            this.bnClose.Stretch = true;
            this.bnClose.Text = "  Close";
            this.bnClose.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // bnProperties
            // 
            this.bnProperties.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bnProperties.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bnProperties.ImagePaddingHorizontal = 18;
            this.bnProperties.ImagePaddingVertical = 10;
            this.bnProperties.KeyTips = "C";
            this.bnProperties.Name = "bnProperties";
            this.bnProperties.Stretch = true;
            this.bnProperties.Text = "  Show Properties";
            this.bnProperties.Click += new System.EventHandler(this.propertiesToolStripMenuItem1_Click);
            // 
            // bnConfigEditor
            // 
            this.bnConfigEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.bnConfigEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bnConfigEditor.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.bnConfigEditor.ImagePaddingHorizontal = 18;
            this.bnConfigEditor.ImagePaddingVertical = 10;
            this.bnConfigEditor.KeyTips = "C";
            this.bnConfigEditor.Name = "bnConfigEditor";
            this.bnConfigEditor.Stretch = true;
            this.bnConfigEditor.Text = "  Configuration Editor";
            this.bnConfigEditor.Click += new System.EventHandler(this.channelConfigurationToolStripMenuItem_Click);
            // 
            // bnVisualisationFile
            // 
            this.bnVisualisationFile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bnVisualisationFile.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bnVisualisationFile.ImagePaddingHorizontal = 18;
            this.bnVisualisationFile.ImagePaddingVertical = 10;
            this.bnVisualisationFile.KeyTips = "C";
            this.bnVisualisationFile.Name = "bnVisualisationFile";
            this.bnVisualisationFile.Stretch = true;
            this.bnVisualisationFile.Text = "  Visualisation File";
            this.bnVisualisationFile.Click += new System.EventHandler(this.visualisationFileToolStripMenuItem_Click);
            // 
            // buttonItem16
            // 
            this.buttonItem16.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItem16.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonItem16.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem16.Image")));
            this.buttonItem16.ImagePaddingHorizontal = 18;
            this.buttonItem16.ImagePaddingVertical = 10;
            this.buttonItem16.KeyTips = "X";
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.AltF4);
            this.buttonItem16.Stretch = true;
            this.buttonItem16.Text = "  Exit";
            this.buttonItem16.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.ItemSpacing = 0;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem8.CanCustomize = false;
            this.labelItem8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            this.labelItem8.Text = "Recent Documents";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "&1. Short News 5-7.rtf";
            // 
            // buttonItem9
            // 
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "&2. Prospect Email.rtf";
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "&3. Customer Email.rtf";
            // 
            // buttonItem11
            // 
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "&4. example.rtf";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(141, 392);
            this.superTabControlPanel3.TabIndex = 0;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.KeyTips = "H";
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "Help";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("superTabControlPanel4.BackgroundImage")));
            this.superTabControlPanel4.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomRight;
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(865, 266);
            this.superTabControlPanel4.TabIndex = 4;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(947, 392);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "Samples";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.KeyTips = "R";
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Recent";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("superTabControlPanel1.BackgroundImage")));
            this.superTabControlPanel1.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomRight;
            this.superTabControlPanel1.Controls.Add(this.recentDocsItemPane);
            this.superTabControlPanel1.Controls.Add(this.labelX1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(947, 392);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // recentDocsItemPane
            // 
            this.recentDocsItemPane.AutoScroll = true;
            this.recentDocsItemPane.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.recentDocsItemPane.ContainerControlProcessDialogKey = true;
            this.recentDocsItemPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentDocsItemPane.DragDropSupport = true;
            this.recentDocsItemPane.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.recentDocsItemPane.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.recentDocsItemPane.Location = new System.Drawing.Point(0, 23);
            this.recentDocsItemPane.Name = "recentDocsItemPane";
            this.recentDocsItemPane.ReserveLeftSpace = false;
            this.recentDocsItemPane.Size = new System.Drawing.Size(947, 369);
            this.recentDocsItemPane.TabIndex = 3;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX1.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.DimGray;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(947, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Recent Documents";
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.itemPanel2);
            this.superTabControlPanel6.Controls.Add(this.labelX2);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(947, 392);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            // 
            // itemPanel2
            // 
            this.itemPanel2.AutoScroll = true;
            this.itemPanel2.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel2.DragDropSupport = true;
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem17,
            this.buttonItem18});
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(0, 23);
            this.itemPanel2.MultiLine = true;
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.ReserveLeftSpace = false;
            this.itemPanel2.Size = new System.Drawing.Size(947, 369);
            this.itemPanel2.TabIndex = 7;
            // 
            // buttonItem17
            // 
            this.buttonItem17.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem17.ForeColor = System.Drawing.Color.Black;
            this.buttonItem17.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem17.Image")));
            this.buttonItem17.ImagePaddingVertical = 12;
            this.buttonItem17.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.Text = "<span align=\"center\">Export for<br/>SD Card<br.>Controller</span>";
            // 
            // buttonItem18
            // 
            this.buttonItem18.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem18.ForeColor = System.Drawing.Color.Black;
            this.buttonItem18.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem18.Image")));
            this.buttonItem18.ImagePaddingHorizontal = 12;
            this.buttonItem18.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.Text = "<span align=\"center\">New from<br/>existing Show</span>";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX2.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.Color.DimGray;
            this.labelX2.Location = new System.Drawing.Point(0, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(947, 23);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "Export Show";
            // 
            // superTabItem6
            // 
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "Export";
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.KeyTips = "N";
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "New";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("superTabControlPanel2.BackgroundImage")));
            this.superTabControlPanel2.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomRight;
            this.superTabControlPanel2.Controls.Add(this.itemPanel1);
            this.superTabControlPanel2.Controls.Add(this.labelX3);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(947, 392);
            this.superTabControlPanel2.TabIndex = 2;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // itemPanel1
            // 
            this.itemPanel1.AutoScroll = true;
            this.itemPanel1.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem67,
            this.buttonItem72});
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 23);
            this.itemPanel1.MultiLine = true;
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(947, 369);
            this.itemPanel1.TabIndex = 5;
            // 
            // buttonItem67
            // 
            this.buttonItem67.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem67.ForeColor = System.Drawing.Color.Black;
            this.buttonItem67.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem67.Image")));
            this.buttonItem67.ImagePaddingVertical = 12;
            this.buttonItem67.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem67.Name = "buttonItem67";
            this.buttonItem67.Text = "<span align=\"center\">Blank<br/>Show</span>";
            this.buttonItem67.Click += new System.EventHandler(this.file_new_Click);
            // 
            // buttonItem72
            // 
            this.buttonItem72.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem72.ForeColor = System.Drawing.Color.Black;
            this.buttonItem72.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem72.Image")));
            this.buttonItem72.ImagePaddingHorizontal = 12;
            this.buttonItem72.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem72.Name = "buttonItem72";
            this.buttonItem72.Text = "<span align=\"center\">New from<br/>existing Show</span>";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX3.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.DimGray;
            this.labelX3.Location = new System.Drawing.Point(0, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(947, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "Available Templates";
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(141, 0);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(947, 392);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            // 
            // superTabItem7
            // 
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.GlobalItem = false;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "Export";
            // 
            // buttonItem61
            // 
            this.buttonItem61.Name = "buttonItem61";
            this.buttonItem61.Text = "Zoom -";
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // pbBuildingEvents
            // 
            this.pbBuildingEvents.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbBuildingEvents.ChunkGradientAngle = 0F;
            this.pbBuildingEvents.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.pbBuildingEvents.Name = "pbBuildingEvents";
            this.pbBuildingEvents.RecentlyUsed = false;
            this.superTooltip1.SetSuperTooltip(this.pbBuildingEvents, new DevComponents.DotNetBar.SuperTooltipInfo("Building Events Progress", "", "Shows the progress of events being built in the background for Animations.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.pbBuildingEvents.Text = "1 of 1";
            this.pbBuildingEvents.TextVisible = true;
            // 
            // lbStatusLicenceType
            // 
            this.lbStatusLicenceType.BorderType = DevComponents.DotNetBar.eBorderType.Sunken;
            this.lbStatusLicenceType.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbStatusLicenceType.Name = "lbStatusLicenceType";
            this.lbStatusLicenceType.PaddingLeft = 10;
            this.lbStatusLicenceType.PaddingRight = 10;
            this.superTooltip1.SetSuperTooltip(this.lbStatusLicenceType, new DevComponents.DotNetBar.SuperTooltipInfo("Licence Type", "", "Indicates the licence type of the software.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbStatusLicenceType.Text = "Basic (Freee) Version";
            this.lbStatusLicenceType.Click += new System.EventHandler(this.LicenceToolStripMenuItem_Click);
            // 
            // lbStatusLicencedTo
            // 
            this.lbStatusLicencedTo.BorderType = DevComponents.DotNetBar.eBorderType.Sunken;
            this.lbStatusLicencedTo.ImageTextSpacing = 0;
            this.lbStatusLicencedTo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbStatusLicencedTo.Name = "lbStatusLicencedTo";
            this.lbStatusLicencedTo.PaddingLeft = 10;
            this.lbStatusLicencedTo.PaddingRight = 10;
            this.superTooltip1.SetSuperTooltip(this.lbStatusLicencedTo, new DevComponents.DotNetBar.SuperTooltipInfo("Licenced User", "", "Indicates the email address of the user to which this software is licenced.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbStatusLicencedTo.Text = "(Unregistered)";
            this.lbStatusLicencedTo.Click += new System.EventHandler(this.LicenceToolStripMenuItem_Click);
            // 
            // buttonItem5
            // 
            this.buttonItem5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem5.Image")));
            this.buttonItem5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem5, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and controller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.buttonItem5.Text = "Configuration\r\nEditor";
            // 
            // buttonItem14
            // 
            this.buttonItem14.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem14.Image")));
            this.buttonItem14.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem14, new DevComponents.DotNetBar.SuperTooltipInfo("Configuration", "", "Opens the Configuration Editor for defining networks and defining channel and controller settings for each item in your display.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.buttonItem14.Text = "Configuration\r\nEditor";
            // 
            // buttonItem92
            // 
            this.buttonItem92.Enabled = false;
            this.buttonItem92.Image = global::LorvoDex.Designer.Properties.Resources.kiss;
            this.buttonItem92.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem92.Name = "buttonItem92";
            this.buttonItem92.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem92, new DevComponents.DotNetBar.SuperTooltipInfo("Lip Sync", "", "Generates mouth events for Talking Faces.\r\n\r\nEnter the text for the words to be synchronised and the corresponding mouth events will be generated for you.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.buttonItem92.Tag = "LIPSYNC";
            this.buttonItem92.Text = "Lip Sync";
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "bar1 (bar1)";
            this.bar1.AccessibleName = "bar1";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AntiAlias = true;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.icStatusBarBuildingEvents,
            this.lbStatusLicenceType,
            this.lbStatusLicencedTo});
            this.bar1.ItemSpacing = 10;
            this.bar1.Location = new System.Drawing.Point(5, 721);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1588, 23);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 8;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // icStatusBarBuildingEvents
            // 
            this.icStatusBarBuildingEvents.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.icStatusBarBuildingEvents.Name = "icStatusBarBuildingEvents";
            this.icStatusBarBuildingEvents.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.pbBuildingEvents});
            this.icStatusBarBuildingEvents.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Text = "Building Events";
            // 
            // superTabItem9
            // 
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            this.superTabItem9.Text = "Recent Files";
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1598, 746);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.Text = "Show Designer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Resize += new System.EventHandler(this.ribbonPanel3_SizeChanged);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel5.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel4.ResumeLayout(false);
            this.ribbonPanel6.ResumeLayout(false);
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel13.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBotGridRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTopGridRowHeight)).EndInit();
            this.superTabControlPanel12.ResumeLayout(false);
            this.superTabControlPanel10.ResumeLayout(false);
            this.superTabControlPanel9.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.superTabControlPanel8.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
