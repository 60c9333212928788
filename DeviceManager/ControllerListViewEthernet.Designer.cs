#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace LorvoDex.DeviceManager
{
    partial class ControllerListViewEthernet : UserControl
    {

        #region Methods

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colFirmware = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colOutputs = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMac = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMulticast = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colLicence = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colRefresh = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMinRefresh = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMaxRefresh = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colTemp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMinTemp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMaxTemp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEx1
            // 
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colName,
            this.colType,
            this.colFirmware,
            this.colOutputs,
            this.colMac,
            this.colMulticast,
            this.colLicence,
            this.colRefresh,
            this.colMinRefresh,
            this.colMaxRefresh,
            this.colTemp,
            this.colMinTemp,
            this.colMaxTemp});
            this.listViewEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.Location = new System.Drawing.Point(0, 0);
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(737, 486);
            this.listViewEx1.TabIndex = 0;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // colId
            // 
            this.colId.Text = "IP Address";
            this.colId.Width = 90;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 161;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 51;
            // 
            // colFirmware
            // 
            this.colFirmware.Text = "Firmware";
            this.colFirmware.Width = 62;
            // 
            // colOutputs
            // 
            this.colOutputs.Text = "Outputs";
            this.colOutputs.Width = 58;
            // 
            // colMac
            // 
            this.colMac.Text = "MAC Address";
            this.colMac.Width = 100;
            // 
            // colMulticast
            // 
            this.colMulticast.Text = "Multicast IP";
            this.colMulticast.Width = 73;
            // 
            // colLicence
            // 
            this.colLicence.Text = "Licenced";
            this.colLicence.Width = 70;
            // 
            // colRefresh
            // 
            this.colRefresh.Text = "Refresh";
            // 
            // colMinRefresh
            // 
            this.colMinRefresh.Text = "Min Refresh";
            this.colMinRefresh.Width = 77;
            // 
            // colMaxRefresh
            // 
            this.colMaxRefresh.Text = "Max Refresh";
            this.colMaxRefresh.Width = 81;
            // 
            // colTemp
            // 
            this.colTemp.Text = "Temp";
            // 
            // colMinTemp
            // 
            this.colMinTemp.Text = "Min Temp";
            this.colMinTemp.Width = 70;
            // 
            // colMaxTemp
            // 
            this.colMaxTemp.Text = "Max Temp";
            this.colMaxTemp.Width = 76;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnRefresh);
            this.panelEx1.Controls.Add(this.listViewEx1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(737, 513);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            this.panelEx1.Text = "panelEx1";
            // 
            // bnRefresh
            // 
            this.bnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnRefresh.Location = new System.Drawing.Point(2, 491);
            this.bnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(60, 20);
            this.bnRefresh.TabIndex = 72;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // ControllerListViewEthernet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "ControllerListViewEthernet";
            this.Size = new System.Drawing.Size(737, 513);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private ColumnHeader colId;
        private ColumnHeader colName;
        private ColumnHeader colType;
        private ColumnHeader colFirmware;
        private ColumnHeader colOutputs;
        private ColumnHeader colMac;
        private ColumnHeader colMulticast;
        private ColumnHeader colLicence;
        private ColumnHeader colRefresh;
        private ColumnHeader colMinRefresh;
        private ColumnHeader colMaxRefresh;
        private ColumnHeader colTemp;
        private ColumnHeader colMinTemp;
        private ColumnHeader colMaxTemp;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnRefresh;
        #endregion
    }
}
