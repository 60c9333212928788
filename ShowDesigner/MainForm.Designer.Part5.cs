/*
 * Configures export, sample-show and recent-file tab controls; each sample button keeps a relative
 * .sho path in Tag and they all share one click handler.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using LorvoDex.Wave;
using LorvoDex.Designer.Properties;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using LorvoDex.RGB;
using LorvoDex.Protocols;
using static LorvoDex.Designer.Properties.Settings;
using System.Timers;
using LorvoDex.Pixel2D;
using System.Drawing.Text;
using DevComponents.Editors;
using System.Threading;
using System.Text;
using System.Speech.Synthesis;

namespace LorvoDex.Designer
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Only sets properties on existing fields; `resources` supplies images and long label text
        /// by control-name keys.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // bnExportDirect
            // 
            this.bnExportDirect.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.bnExportDirect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExportDirect.Image = global::LorvoDex.Designer.Properties.Resources.DirectDownload;
            this.bnExportDirect.Location = new System.Drawing.Point(33, 529);
            this.bnExportDirect.Name = "bnExportDirect";
            this.bnExportDirect.Size = new System.Drawing.Size(178, 92);
            this.bnExportDirect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bnExportDirect.TabIndex = 15;
            this.bnExportDirect.Text = "Download to<br/>Show Player";
            this.bnExportDirect.Click += new System.EventHandler(this.bnExportDirect_Click);
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.BackColor = System.Drawing.Color.Transparent;
            this.line3.ForeColor = System.Drawing.Color.DimGray;
            this.line3.Location = new System.Drawing.Point(0, 499);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(1249, 23);
            this.line3.TabIndex = 14;
            this.line3.Text = "line3";
            // 
            // lbExportShowPlayer
            // 
            this.lbExportShowPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExportShowPlayer.BackColor = System.Drawing.Color.Transparent;
            this.lbExportShowPlayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbExportShowPlayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExportShowPlayer.Location = new System.Drawing.Point(259, 254);
            this.lbExportShowPlayer.Name = "lbExportShowPlayer";
            this.lbExportShowPlayer.Size = new System.Drawing.Size(990, 239);
            this.lbExportShowPlayer.TabIndex = 12;
            this.lbExportShowPlayer.Text = resources.GetString("lbExportShowPlayer.Text");
            this.lbExportShowPlayer.WordWrap = true;
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.ForeColor = System.Drawing.Color.DimGray;
            this.line1.Location = new System.Drawing.Point(-1, 225);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1250, 23);
            this.line1.TabIndex = 10;
            this.line1.Text = "line1";
            // 
            // labelX12
            // 
            this.labelX12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX12.Location = new System.Drawing.Point(259, 81);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(990, 138);
            this.labelX12.TabIndex = 9;
            this.labelX12.Text = "Exports to a .seq format file for use with Lorvodex SD Card Controllers.\r\n\r\nNo" +
    "te that the show must only contain 1 serial Lorvodex Network.\r\n";
            this.labelX12.WordWrap = true;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX6.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX6.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX6.Font = new System.Drawing.Font("Segoe UI Semibold", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.ForeColor = System.Drawing.Color.DimGray;
            this.labelX6.Location = new System.Drawing.Point(0, 0);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(1352, 50);
            this.labelX6.TabIndex = 6;
            this.labelX6.Text = "Export Show ";
            // 
            // bnExportShowPlayer
            // 
            this.bnExportShowPlayer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnExportShowPlayer.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.bnExportShowPlayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExportShowPlayer.Image = ((System.Drawing.Image)(resources.GetObject("bnExportShowPlayer.Image")));
            this.bnExportShowPlayer.Location = new System.Drawing.Point(33, 269);
            this.bnExportShowPlayer.Name = "bnExportShowPlayer";
            this.bnExportShowPlayer.Size = new System.Drawing.Size(178, 92);
            this.bnExportShowPlayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bnExportShowPlayer.TabIndex = 11;
            this.bnExportShowPlayer.Text = "Export to file <br/>for \r\nShow Player";
            this.bnExportShowPlayer.Click += new System.EventHandler(this.exportToShowPlayerToolStripMenuItem_Click);
            // 
            // bnExportSDCard
            // 
            this.bnExportSDCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnExportSDCard.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.bnExportSDCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExportSDCard.Image = ((System.Drawing.Image)(resources.GetObject("bnExportSDCard.Image")));
            this.bnExportSDCard.Location = new System.Drawing.Point(33, 108);
            this.bnExportSDCard.Name = "bnExportSDCard";
            this.bnExportSDCard.Size = new System.Drawing.Size(178, 92);
            this.bnExportSDCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bnExportSDCard.TabIndex = 8;
            this.bnExportSDCard.Text = "Export for<br/>SD Card";
            this.bnExportSDCard.Click += new System.EventHandler(this.exportToSDCardToolStripMenuItem_Click);
            // 
            // stiExport
            // 
            this.stiExport.AttachedControl = this.superTabControlPanel10;
            this.stiExport.GlobalItem = false;
            this.stiExport.Name = "stiExport";
            this.stiExport.Text = "Export";
            // 
            // superTabControlPanel9
            // 
            this.superTabControlPanel9.AutoScroll = true;
            this.superTabControlPanel9.Controls.Add(this.panelEx4);
            this.superTabControlPanel9.Controls.Add(this.panelEx3);
            this.superTabControlPanel9.Controls.Add(this.panelEx1);
            this.superTabControlPanel9.Controls.Add(this.panelEx2);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(236, 0);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(1352, 610);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.superTabItem3;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx4.Controls.Add(this.itemPanel10);
            this.panelEx4.Controls.Add(this.itemPanel9);
            this.panelEx4.Controls.Add(this.labelX10);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Location = new System.Drawing.Point(721, 3);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx4.Size = new System.Drawing.Size(444, 604);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 23;
            this.panelEx4.Text = "panelEx4";
            // 
            // itemPanel10
            // 
            this.itemPanel10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel10.ContainerControlProcessDialogKey = true;
            this.itemPanel10.DragDropSupport = true;
            this.itemPanel10.FitButtonsToContainerWidth = true;
            this.itemPanel10.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem43,
            this.buttonItem44,
            this.buttonItem45,
            this.buttonItem46,
            this.buttonItem47});
            this.itemPanel10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel10.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel10.Location = new System.Drawing.Point(197, 35);
            this.itemPanel10.Name = "itemPanel10";
            this.itemPanel10.ReserveLeftSpace = false;
            this.itemPanel10.ResizeItemsToFit = false;
            this.itemPanel10.Size = new System.Drawing.Size(179, 427);
            this.itemPanel10.TabIndex = 2;
            // 
            // buttonItem43
            // 
            this.buttonItem43.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem43.ForeColor = System.Drawing.Color.Black;
            this.buttonItem43.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem43.Image")));
            this.buttonItem43.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem43.ImagePaddingVertical = 12;
            this.buttonItem43.Name = "buttonItem43";
            this.buttonItem43.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence6.sho";
            this.buttonItem43.Text = "Sequence 6";
            this.buttonItem43.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem44
            // 
            this.buttonItem44.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem44.ForeColor = System.Drawing.Color.Black;
            this.buttonItem44.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem44.Image")));
            this.buttonItem44.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem44.ImagePaddingVertical = 12;
            this.buttonItem44.Name = "buttonItem44";
            this.buttonItem44.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence7.sho";
            this.buttonItem44.Text = "Sequence 7";
            this.buttonItem44.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem45
            // 
            this.buttonItem45.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem45.ForeColor = System.Drawing.Color.Black;
            this.buttonItem45.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem45.Image")));
            this.buttonItem45.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem45.ImagePaddingVertical = 12;
            this.buttonItem45.Name = "buttonItem45";
            this.buttonItem45.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence8.sho";
            this.buttonItem45.Text = "Sequence 8";
            this.buttonItem45.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem46
            // 
            this.buttonItem46.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem46.ForeColor = System.Drawing.Color.Black;
            this.buttonItem46.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem46.Image")));
            this.buttonItem46.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem46.ImagePaddingVertical = 12;
            this.buttonItem46.Name = "buttonItem46";
            this.buttonItem46.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence9.sho";
            this.buttonItem46.Text = "Sequence 9";
            this.buttonItem46.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem47
            // 
            this.buttonItem47.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem47.ForeColor = System.Drawing.Color.Black;
            this.buttonItem47.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem47.Image")));
            this.buttonItem47.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem47.ImagePaddingVertical = 12;
            this.buttonItem47.Name = "buttonItem47";
            this.buttonItem47.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence10.sho";
            this.buttonItem47.Text = "Sequence 10";
            this.buttonItem47.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // itemPanel9
            // 
            this.itemPanel9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel9.ContainerControlProcessDialogKey = true;
            this.itemPanel9.DragDropSupport = true;
            this.itemPanel9.FitButtonsToContainerWidth = true;
            this.itemPanel9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem38,
            this.buttonItem39,
            this.buttonItem40,
            this.buttonItem41,
            this.buttonItem42});
            this.itemPanel9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel9.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel9.Location = new System.Drawing.Point(12, 35);
            this.itemPanel9.Name = "itemPanel9";
            this.itemPanel9.ReserveLeftSpace = false;
            this.itemPanel9.ResizeItemsToFit = false;
            this.itemPanel9.Size = new System.Drawing.Size(179, 427);
            this.itemPanel9.TabIndex = 1;
            // 
            // buttonItem38
            // 
            this.buttonItem38.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem38.ForeColor = System.Drawing.Color.Black;
            this.buttonItem38.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem38.Image")));
            this.buttonItem38.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem38.ImagePaddingVertical = 12;
            this.buttonItem38.Name = "buttonItem38";
            this.buttonItem38.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence1.sho";
            this.buttonItem38.Text = "Sequence 1";
            this.buttonItem38.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem39
            // 
            this.buttonItem39.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem39.ForeColor = System.Drawing.Color.Black;
            this.buttonItem39.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem39.Image")));
            this.buttonItem39.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem39.ImagePaddingVertical = 12;
            this.buttonItem39.Name = "buttonItem39";
            this.buttonItem39.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence2.sho";
            this.buttonItem39.Text = "Sequence 2";
            this.buttonItem39.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem40
            // 
            this.buttonItem40.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem40.ForeColor = System.Drawing.Color.Black;
            this.buttonItem40.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem40.Image")));
            this.buttonItem40.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem40.ImagePaddingVertical = 12;
            this.buttonItem40.Name = "buttonItem40";
            this.buttonItem40.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence3.sho";
            this.buttonItem40.Text = "Sequence 3";
            this.buttonItem40.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem41
            // 
            this.buttonItem41.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem41.ForeColor = System.Drawing.Color.Black;
            this.buttonItem41.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem41.Image")));
            this.buttonItem41.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem41.ImagePaddingVertical = 12;
            this.buttonItem41.Name = "buttonItem41";
            this.buttonItem41.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence4.sho";
            this.buttonItem41.Text = "Sequence 4";
            this.buttonItem41.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem42
            // 
            this.buttonItem42.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem42.ForeColor = System.Drawing.Color.Black;
            this.buttonItem42.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem42.Image")));
            this.buttonItem42.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem42.ImagePaddingVertical = 12;
            this.buttonItem42.Name = "buttonItem42";
            this.buttonItem42.Tag = "Sample Shows\\Non-Musical\\SD Card Sequences/Sequence5.sho";
            this.buttonItem42.Text = "Sequence 5";
            this.buttonItem42.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX10.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX10.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX10.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.ForeColor = System.Drawing.Color.DimGray;
            this.labelX10.Location = new System.Drawing.Point(12, 12);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(420, 23);
            this.labelX10.TabIndex = 0;
            this.labelX10.Text = "SD Card Sequence Samples";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx3.Controls.Add(this.itemPanel7);
            this.panelEx3.Controls.Add(this.labelX9);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Location = new System.Drawing.Point(364, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx3.Size = new System.Drawing.Size(351, 606);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 19;
            this.panelEx3.Text = "panelEx3";
            // 
            // itemPanel7
            // 
            this.itemPanel7.AutoScroll = true;
            this.itemPanel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel7.ContainerControlProcessDialogKey = true;
            this.itemPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel7.DragDropSupport = true;
            this.itemPanel7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem33,
            this.buttonItem7,
            this.buttonItem35,
            this.buttonItem36,
            this.buttonItem37,
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem12});
            this.itemPanel7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel7.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel7.Location = new System.Drawing.Point(12, 35);
            this.itemPanel7.Name = "itemPanel7";
            this.itemPanel7.ReserveLeftSpace = false;
            this.itemPanel7.Size = new System.Drawing.Size(327, 559);
            this.itemPanel7.TabIndex = 1;
            // 
            // buttonItem33
            // 
            this.buttonItem33.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem33.ForeColor = System.Drawing.Color.Black;
            this.buttonItem33.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem33.Image")));
            this.buttonItem33.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem33.ImagePaddingVertical = 12;
            this.buttonItem33.Name = "buttonItem33";
            this.buttonItem33.Tag = "Sample Shows\\Non-Musical\\Advanced/2Arches.sho";
            this.buttonItem33.Text = "<h4>Two Arches</h4>\r\nAdvanced show with 2 leaping arches.";
            this.buttonItem33.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem7.ForeColor = System.Drawing.Color.Black;
            this.buttonItem7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem7.Image")));
            this.buttonItem7.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem7.ImagePaddingVertical = 12;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Tag = "Sample Shows\\Non-Musical\\Advanced\\RGB_Strip.sho";
            this.buttonItem7.Text = "<h4>RGB Strip</h4>\r\nExample of basic RGB strip";
            this.buttonItem7.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem35
            // 
            this.buttonItem35.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem35.ForeColor = System.Drawing.Color.Black;
            this.buttonItem35.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem35.Image")));
            this.buttonItem35.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem35.ImagePaddingVertical = 12;
            this.buttonItem35.Name = "buttonItem35";
            this.buttonItem35.Tag = "Sample Shows\\Non-Musical\\Advanced\\RGB_Strip_addressable.sho";
            this.buttonItem35.Text = "<h4>RGB Addressable Strip</h4>\r\nExample of a 160 LED addressable strip";
            this.buttonItem35.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem36
            // 
            this.buttonItem36.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem36.ForeColor = System.Drawing.Color.Black;
            this.buttonItem36.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem36.Image")));
            this.buttonItem36.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem36.ImagePaddingVertical = 12;
            this.buttonItem36.Name = "buttonItem36";
            this.buttonItem36.Tag = "Sample Shows\\Non-Musical\\Advanced\\Pumpkin.sho";
            this.buttonItem36.Text = "<h4>Pumpkin</h4>\r\nHalloween pumpkin face (no audio)";
            this.buttonItem36.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem37
            // 
            this.buttonItem37.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem37.ForeColor = System.Drawing.Color.Black;
            this.buttonItem37.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem37.Image")));
            this.buttonItem37.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem37.ImagePaddingVertical = 12;
            this.buttonItem37.Name = "buttonItem37";
            this.buttonItem37.Tag = "Sample Shows\\Non-Musical\\Advanced\\PixelGrid.sho";
            this.buttonItem37.Text = "<h4>Pixel Grid</h4>\r\nDemonstation of a large grid of pixels";
            this.buttonItem37.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.ForeColor = System.Drawing.Color.Black;
            this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            this.buttonItem2.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem2.ImagePaddingVertical = 12;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Tag = "Sample Shows\\Non-Musical\\Advanced\\PixelMegaTree.sho";
            this.buttonItem2.Text = "<h4>Pixel Mega Tree</h4>\r\nExample of a 360 degree mega tree of pixels";
            this.buttonItem2.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.ForeColor = System.Drawing.Color.Black;
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem3.ImagePaddingVertical = 12;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Tag = "Sample Shows\\Non-Musical\\Advanced\\AnimatedImage.sho";
            this.buttonItem3.Text = "<h4>Animated Image</h4>\r\nExample of how to use the Animated Image tool";
            this.buttonItem3.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.ForeColor = System.Drawing.Color.Black;
            this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            this.buttonItem4.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem4.ImagePaddingVertical = 12;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Tag = "Sample Shows\\Non-Musical\\Advanced\\TalkingFacesSample.sho";
            this.buttonItem4.Text = "<h4>Talking Faces</h4>\r\nExample of the LipSync feature and Talking Faces";
            this.buttonItem4.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem12
            // 
            this.buttonItem12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem12.ForeColor = System.Drawing.Color.Black;
            this.buttonItem12.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem12.Image")));
            this.buttonItem12.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem12.ImagePaddingVertical = 12;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Tag = "Sample Shows\\Non-Musical\\Advanced\\CountdownSample.sho";
            this.buttonItem12.Text = "<h4>Countdown</h4>\r\nExample of the Countdown Timer for Pixel Grids";
            this.buttonItem12.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX9.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX9.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX9.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX9.ForeColor = System.Drawing.Color.DimGray;
            this.labelX9.Location = new System.Drawing.Point(12, 12);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(327, 23);
            this.labelX9.TabIndex = 0;
            this.labelX9.Text = "Advanced Samples";
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx1.Controls.Add(this.itemPanel6);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(3, 209);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx1.Size = new System.Drawing.Size(355, 401);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 15;
            this.panelEx1.Text = "panelEx1";
            // 
            // itemPanel6
            // 
            this.itemPanel6.AutoScroll = true;
            this.itemPanel6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel6.ContainerControlProcessDialogKey = true;
            this.itemPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel6.DragDropSupport = true;
            this.itemPanel6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem32,
            this.buttonItem31});
            this.itemPanel6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel6.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel6.Location = new System.Drawing.Point(12, 35);
            this.itemPanel6.Name = "itemPanel6";
            this.itemPanel6.ReserveLeftSpace = false;
            this.itemPanel6.Size = new System.Drawing.Size(331, 354);
            this.itemPanel6.TabIndex = 1;
            // 
            // buttonItem32
            // 
            this.buttonItem32.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem32.ForeColor = System.Drawing.Color.Black;
            this.buttonItem32.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem32.Image")));
            this.buttonItem32.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem32.ImagePaddingVertical = 12;
            this.buttonItem32.Name = "buttonItem32";
            this.buttonItem32.Tag = "Sample Shows\\Musical\\SugarPlum.sho";
            this.buttonItem32.Text = "<h4>Dance of the Sugar Plum Faries</h4>\r\nShort musical sequence with tree and star" +
    "s\r\n";
            this.buttonItem32.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem31
            // 
            this.buttonItem31.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem31.ForeColor = System.Drawing.Color.Black;
            this.buttonItem31.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem31.Image")));
            this.buttonItem31.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem31.ImagePaddingVertical = 12;
            this.buttonItem31.Name = "buttonItem31";
            this.buttonItem31.Tag = "Sample Shows\\Musical\\Oh Christmas Tree.sho";
            this.buttonItem31.Text = "<h4>Oh Christmas Tree</h4>\r\nMusical Sequence with Trees and Arches";
            this.buttonItem31.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX7.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX7.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX7.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.ForeColor = System.Drawing.Color.DimGray;
            this.labelX7.Location = new System.Drawing.Point(12, 12);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(331, 23);
            this.labelX7.TabIndex = 0;
            this.labelX7.Text = "Musical Samples";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.itemPanel8);
            this.panelEx2.Controls.Add(this.labelX8);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Location = new System.Drawing.Point(3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx2.Size = new System.Drawing.Size(355, 203);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 8;
            this.panelEx2.Text = "panelEx2";
            // 
            // itemPanel8
            // 
            this.itemPanel8.AutoScroll = true;
            this.itemPanel8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel8.ContainerControlProcessDialogKey = true;
            this.itemPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel8.DragDropSupport = true;
            this.itemPanel8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem28,
            this.buttonItem30});
            this.itemPanel8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel8.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel8.Location = new System.Drawing.Point(12, 35);
            this.itemPanel8.Name = "itemPanel8";
            this.itemPanel8.ReserveLeftSpace = false;
            this.itemPanel8.Size = new System.Drawing.Size(331, 156);
            this.itemPanel8.TabIndex = 1;
            // 
            // buttonItem28
            // 
            this.buttonItem28.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem28.ForeColor = System.Drawing.Color.Black;
            this.buttonItem28.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem28.Image")));
            this.buttonItem28.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem28.ImagePaddingVertical = 12;
            this.buttonItem28.Name = "buttonItem28";
            this.buttonItem28.Tag = "Sample Shows\\Non-Musical\\Basic\\SixTrees.sho";
            this.buttonItem28.Text = "<h4>Six Trees</h4>\r\nBasic show with 6 small trees in white";
            this.buttonItem28.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // buttonItem30
            // 
            this.buttonItem30.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem30.ForeColor = System.Drawing.Color.Black;
            this.buttonItem30.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem30.Image")));
            this.buttonItem30.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.buttonItem30.ImagePaddingVertical = 12;
            this.buttonItem30.Name = "buttonItem30";
            this.buttonItem30.Tag = "Sample Shows\\Non-Musical\\Basic\\TwoColourHouse.sho";
            this.buttonItem30.Text = "<h4>Two Colour House</h4>\r\nHouse outline in red and white";
            this.buttonItem30.Click += new System.EventHandler(this.SampleShowToolStripMenuItem_Click);
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX8.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX8.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX8.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX8.ForeColor = System.Drawing.Color.DimGray;
            this.labelX8.Location = new System.Drawing.Point(12, 12);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(331, 23);
            this.labelX8.TabIndex = 0;
            this.labelX8.Text = "Basic Samples";
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel9;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "Sample Shows";
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Controls.Add(this.panelEx6);
            this.superTabControlPanel8.Controls.Add(this.panelEx5);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(236, 0);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(1352, 610);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx6.Controls.Add(this.pnlFavoriteShows);
            this.panelEx6.Controls.Add(this.labelX11);
            this.panelEx6.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(385, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx6.Size = new System.Drawing.Size(357, 610);
            this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx6.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx6.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.TabIndex = 8;
            this.panelEx6.Text = "panelEx6";
            this.panelEx6.Visible = false;
            // 
            // pnlFavoriteShows
            // 
            this.pnlFavoriteShows.AutoScroll = true;
            this.pnlFavoriteShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlFavoriteShows.ContainerControlProcessDialogKey = true;
            this.pnlFavoriteShows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFavoriteShows.DragDropSupport = true;
            this.pnlFavoriteShows.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.pnlFavoriteShows.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.pnlFavoriteShows.Location = new System.Drawing.Point(12, 35);
            this.pnlFavoriteShows.Name = "pnlFavoriteShows";
            this.pnlFavoriteShows.ReserveLeftSpace = false;
            this.pnlFavoriteShows.Size = new System.Drawing.Size(333, 563);
            this.pnlFavoriteShows.TabIndex = 2;
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX11.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX11.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX11.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX11.ForeColor = System.Drawing.Color.DimGray;
            this.labelX11.Location = new System.Drawing.Point(12, 12);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(333, 23);
            this.labelX11.TabIndex = 0;
            this.labelX11.Text = "Favourite Shows";
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx5.Controls.Add(this.pnlRecentFiles);
            this.panelEx5.Controls.Add(this.labelX5);
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(12);
            this.panelEx5.Size = new System.Drawing.Size(385, 610);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 4;
            this.panelEx5.Text = "panelEx5";
            // 
            // pnlRecentFiles
            // 
            this.pnlRecentFiles.AutoScroll = true;
            this.pnlRecentFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlRecentFiles.ContainerControlProcessDialogKey = true;
            this.pnlRecentFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecentFiles.DragDropSupport = true;
            this.pnlRecentFiles.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.pnlRecentFiles.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.pnlRecentFiles.Location = new System.Drawing.Point(12, 35);
            this.pnlRecentFiles.Name = "pnlRecentFiles";
            this.pnlRecentFiles.ReserveLeftSpace = false;
            this.pnlRecentFiles.Size = new System.Drawing.Size(361, 563);
            this.pnlRecentFiles.TabIndex = 1;
            this.pnlRecentFiles.ItemClick += new System.EventHandler(this.RecentFile_click);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX5.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX5.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.Color.DimGray;
            this.labelX5.Location = new System.Drawing.Point(12, 12);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(361, 23);
            this.labelX5.TabIndex = 0;
            this.labelX5.Text = "Recent Shows";
            // 
            // superTabItem8
            // 
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.GlobalItem = false;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "Recent Files";
            // 
            // buttonItem26
            // 
            this.buttonItem26.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItem26.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem26.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem26.Image")));
            this.buttonItem26.ImagePaddingHorizontal = 18;
            this.buttonItem26.ImagePaddingVertical = 10;
            this.buttonItem26.KeyTips = "O";
            this.buttonItem26.Name = "buttonItem26";
            this.buttonItem26.Stretch = true;
            this.buttonItem26.Text = "  New";
            this.buttonItem26.Click += new System.EventHandler(this.file_new_Click);
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItem6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
            this.buttonItem6.ImagePaddingHorizontal = 18;
            this.buttonItem6.ImagePaddingVertical = 10;
            this.buttonItem6.KeyTips = "O";
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Stretch = true;
            this.buttonItem6.Text = "  Open";
            this.buttonItem6.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // bnImport
            // 
            this.bnImport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.bnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnImport.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.bnImport.ImagePaddingHorizontal = 18;
            this.bnImport.ImagePaddingVertical = 10;
            this.bnImport.KeyTips = "C";
            this.bnImport.Name = "bnImport";
            this.bnImport.Stretch = true;
            this.bnImport.Text = "  Import Configuration";
            this.bnImport.Click += new System.EventHandler(this.importConfigurationToolStripMenuItem_Click);
            // 
            // bnSave
            // 
            this.bnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.bnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSave.Image = ((System.Drawing.Image)(resources.GetObject("bnSave.Image")));
            this.bnSave.ImagePaddingHorizontal = 18;
            this.bnSave.ImagePaddingVertical = 10;
            this.bnSave.KeyTips = "S";
            this.bnSave.Name = "bnSave";
            this.bnSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.bnSave.Stretch = true;
            this.bnSave.Text = "  Save";
            this.bnSave.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // bnSaveAs
            // 
            this.bnSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.bnSaveAs.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("bnSaveAs.Image")));
        }
    }
}
