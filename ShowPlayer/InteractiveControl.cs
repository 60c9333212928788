/*
 * Edits the interactive settings of a ShowProject in a WinForms user control: the show selector's
 * enable flag, network and device id, the inactive and playing messages, a list of idle sequence
 * files, and app access over TCP with a welcome message. Assigning ShowProject copies the
 * project's values into the controls while projectOpening is set. Each change handler then writes
 * one value back to the project and marks it Modified. Some handlers also push the change to
 * MainForm.Instance, for example reinitialising the show selector, updating client handler
 * messages or starting the TCP server. The network list is refilled whenever the control's
 * visibility changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;


namespace ShowPlayer
{
	public class InteractiveControl : UserControl
	{
        
        /// <summary>
        /// Set while the ShowProject setter fills the controls, so the change handlers skip writing
        /// back to the project; without it, loading would mark the project modified and
        /// reinitialise the show selector.
        /// </summary>
        bool projectOpening = false;

        /// <summary>
        /// The project being edited; null until the setter receives a non-null value. The handlers
        /// write straight into it, so a project is expected to be set before the user edits
        /// anything.
        /// </summary>
        ShowProject project;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbUseShowSelector;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetworks;
        private DevComponents.DotNetBar.ButtonX bnDownload;
        private System.Windows.Forms.ListBox lbIdle;
        private DevComponents.DotNetBar.ButtonX bnRemove;
        private DevComponents.DotNetBar.ButtonX bnAdd;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbIdleEnabled;
        private DevComponents.DotNetBar.LabelX label1;
        private System.Windows.Forms.GroupBox gbTcp;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTcp;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label3;
        private System.Windows.Forms.NumericUpDown numShowSelectorId;
        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.Controls.TextBoxX tbWelcomeMessage;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel gpIdle;
        private DevComponents.DotNetBar.Controls.GroupPanel gpShowSelector;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPlaying;
        private DevComponents.DotNetBar.Controls.TextBoxX tbInactive;
        private DevComponents.DotNetBar.LabelX labelX3;

		public ShowController showController
		{
			get;
			set;
		}

        public ShowProject ShowProject
        {
            get
            {
                return project;
            }

            set
            {
                // A null project is ignored and the previous project and control values stay.
                if (value != null)
                {
                    projectOpening = true;
                    project = value;

                    // Setting Checked raises cbShowSelectorPort_SelectedIndexChanged. With the
                    // guard set, that handler only enables or disables the download, network and
                    // id controls to match.
                    cbUseShowSelector.Checked = project.ShowSelectorEnabled;

                    // The network list may not yet hold this id; RefreshNetworks applies the
                    // selection again when the control becomes visible.
                    cbNetworks.SelectedItem = project.ShowSelectorNetwork;

                    // Rebuilt from scratch so that entries from a previously loaded project do not
                    // remain.
                    lbIdle.Items.Clear();

                    foreach (String s in project.InteractiveIdleSequences)
                    {
                        lbIdle.Items.Add(s);
                    }

                    cbIdleEnabled.Checked = project.InteractiveIdleEnabled;
                    tbInactive.Text = project.InteractiveDisabledMsg;
                    tbPlaying.Text = project.PlayingMessage;

                    // The up-down only accepts 1 to 255, so a stored id outside that range throws
                    // and the control keeps its previous value.
                    try
                    {
                        numShowSelectorId.Value = project.ShowSelectorId;
                    }
                    catch { }

                    cbTcp.Checked = project.TcpEnabled;
                    tbWelcomeMessage.Text = project.AppWelcomeMessage;

                    // Cleared last, so every assignment above is treated as loading, including the
                    // text changes that raise TextChanged.
                    projectOpening = false;
                }
            }
        }

		public InteractiveControl()
		{
			InitializeComponent();

            // Fires on both showing and hiding, so the network list is rebuilt each time.
            this.VisibleChanged += InteractiveControl_VisibleChanged;      
		}

        void InteractiveControl_VisibleChanged(object sender, EventArgs e)
        {
            RefreshNetworks();
        }

        public void RefreshNetworks()
        {
            // Saves and restores the previous value rather than clearing it. A call made while the
            // setter is already loading therefore leaves the setter's guard in place.
            bool wasOpening = projectOpening;
            projectOpening = true;

            cbNetworks.Items.Clear();

            // Network ids are read fresh from Manager.GetNetworkIds each time. If the stored
            // network is not among them, setting SelectedItem below leaves the combo with no
            // selection.
            cbNetworks.Items.AddRange(Manager.GetNetworkIds("LorvoDex"));
  
            // projectOpening is set here, so rebuilding the list and reselecting the stored network
            // does not write it back or reinitialise the show selector.
            if (project != null)
            {
                cbNetworks.SelectedItem = project.ShowSelectorNetwork;
            }

            projectOpening = wasOpening;
        }

		/// <summary>
		/// Shared by the enable checkbox and the network combo. The project is updated first so
		/// that InitShowSelector gets the current network and id; Connect is called only when
		/// enabled. Any failure, including a null project, is swallowed.
		/// </summary>
		private void cbShowSelectorPort_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                if (!projectOpening)
                {
                    // A null selection, such as an empty list or an unlisted stored id, keeps the
                    // project's previous network.
                    if (cbNetworks.SelectedItem != null)
                    {
                        project.ShowSelectorNetwork = cbNetworks.SelectedItem.ToString();
                    }
                    
                    project.ShowSelectorEnabled = cbUseShowSelector.Checked;
                    project.Modified = true;


                    // Runs on both checking and unchecking. The device id comes from the project,
                    // so changing only the id reaches the show selector at the next checkbox or
                    // network change.
                    MainForm.Instance.showSelector.InitShowSelector(MainForm.Instance.clienthandler, project.ShowSelectorNetwork, project.ShowSelectorId);

                    if (project.ShowSelectorEnabled)
                    {
                        MainForm.Instance.showSelector.Connect();
                    }
                   
                }

                // Runs even while a project is opening, so the enabled state of these controls
                // always follows the loaded setting.
                bnDownload.Enabled = project.ShowSelectorEnabled;
                cbNetworks.Enabled = project.ShowSelectorEnabled;
                numShowSelectorId.Enabled = project.ShowSelectorEnabled;
            }
            catch (Exception) { }
		}

		private void bnDownload_Click(object sender, EventArgs e)
		{
            try
            {
                // Does nothing without a connected show selector and an open project; only Yes
                // proceeds, and No and Cancel both abort.
                if (MainForm.Instance.showSelector != null && MainForm.Instance.showSelector.IsConnected &&
                        project != null)
                {
                    if (MessageBoxEx.Show("Are you sure you want to download the Show Titles to the Show Selector?", "Download", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Sends the project's ShowDetails; the download itself happens inside the
                        // show selector.
                        MainForm.Instance.showSelector.ShowSelectorDownload(project.ShowDetails);
                    }

                }
            }
            catch (Exception) { }
		}

		private void bnAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// CheckFileExists makes the dialog refuse names of missing files. The full path is
			// what gets stored in both lists.
			ofd.Filter = "Light Shows|*.sho|All Files|*.*";
			ofd.Title = "Add Idle Sequence";
			ofd.CheckFileExists = true;

			if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The list box and the project list are kept in step; the same file can be added
				// twice.
				lbIdle.Items.Add(ofd.FileName);

				project.InteractiveIdleSequences.Add(ofd.FileName);

                project.Modified = true;
			}
		}

		private void lbIdle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so Remove is only clickable with an
			// entry chosen.
			bnRemove.Enabled = lbIdle.SelectedIndex != -1;
		}

		private void bnRemove_Click(object sender, EventArgs e)
		{
			if (lbIdle.SelectedIndex != -1)
			{
				// Removal goes by value, not by index. For example, with [A, B, A] and the last A
				// selected, both lists become [B, A].
				string s = lbIdle.SelectedItem.ToString();

				// Both removals take the first matching entry, so duplicates stay paired.
				lbIdle.Items.Remove(s);
				project.InteractiveIdleSequences.Remove(s);

                project.Modified = true;
			}
		}

		private void cbIdleEnabled_CheckedChanged(object sender, EventArgs e)
		{
            if (!projectOpening)
            {
                project.InteractiveIdleEnabled = cbIdleEnabled.Checked;
                project.Modified = true;
            }
		}

		private void tbInactive_TextChanged(object sender, EventArgs e)
		{
            if (!projectOpening)
            {
                project.InteractiveDisabledMsg = tbInactive.Text;
                project.Modified = true;

                // Pushes the message to the running client handler at once; failure there leaves
                // the saved project value in place.
                try
                {
                    MainForm.Instance.clienthandler.customDisabledMessage = tbInactive.Text;
                }
                catch (Exception) { }
            }
                
		}

        /// <summary>
        /// The project flag is stored first, then StartTcpServer is called whether the box was
        /// checked or unchecked. Any exception it throws is swallowed and the saved setting stands.
        /// </summary>
        private void cbTcp_CheckedChanged(object sender, EventArgs e)
        {
            if (!projectOpening)
            {
                project.TcpEnabled = cbTcp.Checked;
                project.Modified = true;

                try
                {
                    MainForm.Instance.StartTcpServer();
                }
                catch (Exception) { }
            }
        }

        private void tbPlaying_TextChanged(object sender, EventArgs e)
        {
            // The outer try also swallows failures from the project writes themselves, not only
            // from the client handler update.
            try
            {
                if (!projectOpening)
                {
                    project.PlayingMessage = tbPlaying.Text;
                    project.Modified = true;

                    try
                    {
                        MainForm.Instance.clienthandler.customPlayingMessage = tbPlaying.Text;
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

        }

        private void showSelectorId_ValueChanged(object sender, EventArgs e)
        {
            if (!projectOpening)
            {
                // The up-down range of 1 to 255 keeps this cast within a byte.
                project.ShowSelectorId = (byte)numShowSelectorId.Value;
                project.Modified = true;
            }
        }

        /// <summary>
        /// Only stored in the project; unlike the two show selector messages, it is not pushed to a
        /// running handler.
        /// </summary>
        private void WelcomeTextChanged(object sender, EventArgs e)
        {
            if (!projectOpening)
            {
                project.AppWelcomeMessage = tbWelcomeMessage.Text;
                project.Modified = true;
            }
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base control
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, nests them in panelEx1's group panels and wires each change event
        /// to the handlers above. The show selector checkbox and the network combo share one
        /// handler. The id up-down gets its 1 to 255 range here, the TCP group starts hidden, and
        /// the download, network and id controls start disabled until a project enables the
        /// selector.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InteractiveControl));
            this.cbUseShowSelector = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbNetworks = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.numShowSelectorId = new System.Windows.Forms.NumericUpDown();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.cbIdleEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbIdle = new System.Windows.Forms.ListBox();
            this.gbTcp = new System.Windows.Forms.GroupBox();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.tbWelcomeMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbTcp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.gpIdle = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnRemove = new DevComponents.DotNetBar.ButtonX();
            this.bnAdd = new DevComponents.DotNetBar.ButtonX();
            this.gpShowSelector = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tbPlaying = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbInactive = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bnDownload = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.numShowSelectorId)).BeginInit();
            this.gbTcp.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.gpIdle.SuspendLayout();
            this.gpShowSelector.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbUseShowSelector
            // 
            this.cbUseShowSelector.AutoSize = true;
            this.cbUseShowSelector.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUseShowSelector.Location = new System.Drawing.Point(3, 10);
            this.cbUseShowSelector.Name = "cbUseShowSelector";
            this.cbUseShowSelector.Size = new System.Drawing.Size(180, 15);
            this.superTooltip1.SetSuperTooltip(this.cbUseShowSelector, new DevComponents.DotNetBar.SuperTooltipInfo("Use Show Selector", "", resources.GetString("cbUseShowSelector.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbUseShowSelector.TabIndex = 0;
            this.cbUseShowSelector.Text = "Use Show Selector on Network :";
            this.cbUseShowSelector.CheckedChanged += new System.EventHandler(this.cbShowSelectorPort_SelectedIndexChanged);
            // 
            // cbNetworks
            // 
            this.cbNetworks.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetworks.Enabled = false;
            this.cbNetworks.FormattingEnabled = true;
            this.cbNetworks.ItemHeight = 15;
            this.cbNetworks.Location = new System.Drawing.Point(184, 8);
            this.cbNetworks.Name = "cbNetworks";
            this.cbNetworks.Size = new System.Drawing.Size(121, 21);
            this.superTooltip1.SetSuperTooltip(this.cbNetworks, new DevComponents.DotNetBar.SuperTooltipInfo("Show Selector Network", "", "Select the network that the Show PLayer is connected too.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbNetworks.TabIndex = 1;
            this.cbNetworks.SelectedIndexChanged += new System.EventHandler(this.cbShowSelectorPort_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(326, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Device Id :";
            // 
            // numShowSelectorId
            // 
            this.numShowSelectorId.Enabled = false;
            this.numShowSelectorId.Location = new System.Drawing.Point(386, 7);
            this.numShowSelectorId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numShowSelectorId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numShowSelectorId.Name = "numShowSelectorId";
            this.numShowSelectorId.Size = new System.Drawing.Size(53, 20);
            this.superTooltip1.SetSuperTooltip(this.numShowSelectorId, new DevComponents.DotNetBar.SuperTooltipInfo("Show Selector Device Id", "", "Select the ID of the Show Selector unit (Default Id is 1)", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.numShowSelectorId.TabIndex = 7;
            this.numShowSelectorId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numShowSelectorId.ValueChanged += new System.EventHandler(this.showSelectorId_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(143, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Playing Message";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(0, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Inactive Message";
            // 
            // cbIdleEnabled
            // 
            this.cbIdleEnabled.AutoSize = true;
            this.cbIdleEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbIdleEnabled.Location = new System.Drawing.Point(3, 105);
            this.cbIdleEnabled.Name = "cbIdleEnabled";
            this.cbIdleEnabled.Size = new System.Drawing.Size(136, 15);
            this.superTooltip1.SetSuperTooltip(this.cbIdleEnabled, new DevComponents.DotNetBar.SuperTooltipInfo("Enable Idle Sequences", "", "You can enable/disable the Idle Sequences. ", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbIdleEnabled.TabIndex = 3;
            this.cbIdleEnabled.Text = "Enable Idle Sequences";
            this.cbIdleEnabled.CheckedChanged += new System.EventHandler(this.cbIdleEnabled_CheckedChanged);
            // 
            // lbIdle
            // 
            this.lbIdle.FormattingEnabled = true;
            this.lbIdle.Location = new System.Drawing.Point(3, 3);
            this.lbIdle.Name = "lbIdle";
            this.lbIdle.Size = new System.Drawing.Size(320, 95);
            this.superTooltip1.SetSuperTooltip(this.lbIdle, new DevComponents.DotNetBar.SuperTooltipInfo("Idle Sequences", "", resources.GetString("lbIdle.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lbIdle.TabIndex = 0;
            this.lbIdle.SelectedIndexChanged += new System.EventHandler(this.lbIdle_SelectedIndexChanged);
            // 
            // gbTcp
            // 
            this.gbTcp.Controls.Add(this.label4);
            this.gbTcp.Controls.Add(this.tbWelcomeMessage);
            this.gbTcp.Controls.Add(this.cbTcp);
            this.gbTcp.Location = new System.Drawing.Point(3, 334);
            this.gbTcp.Name = "gbTcp";
            this.gbTcp.Size = new System.Drawing.Size(465, 121);
            this.gbTcp.TabIndex = 4;
            this.gbTcp.TabStop = false;
            this.gbTcp.Text = "Android App Access";
            this.gbTcp.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(6, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(288, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Welcome Message (Displayed when mobile app connects)";
            // 
            // tbWelcomeMessage
            // 
            this.tbWelcomeMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWelcomeMessage.Location = new System.Drawing.Point(9, 44);
            this.tbWelcomeMessage.Multiline = true;
            this.tbWelcomeMessage.Name = "tbWelcomeMessage";
            this.tbWelcomeMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbWelcomeMessage.Size = new System.Drawing.Size(315, 71);
            this.tbWelcomeMessage.TabIndex = 9;
            this.tbWelcomeMessage.Text = "Welcome to our Light Display\r\n\r\nHope you enjoy the show.";
            this.tbWelcomeMessage.TextChanged += new System.EventHandler(this.WelcomeTextChanged);
            // 
            // cbTcp
            // 
            this.cbTcp.AutoSize = true;
            this.cbTcp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTcp.Location = new System.Drawing.Point(392, 98);
            this.cbTcp.Name = "cbTcp";
            this.cbTcp.Size = new System.Drawing.Size(63, 15);
            this.cbTcp.TabIndex = 1;
            this.cbTcp.Text = "Enabled";
            this.cbTcp.CheckedChanged += new System.EventHandler(this.cbTcp_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.gpIdle);
            this.panelEx1.Controls.Add(this.gbTcp);
            this.panelEx1.Controls.Add(this.gpShowSelector);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(477, 462);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 5;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.CausesValidation = false;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(6, 5);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(462, 30);
            this.labelX3.TabIndex = 36;
            this.labelX3.Text = "Configuration for interactive elements, such as Show Selector Module and idle sequences.";
            this.labelX3.WordWrap = true;
            // 
            // gpIdle
            // 
            this.gpIdle.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpIdle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpIdle.Controls.Add(this.cbIdleEnabled);
            this.gpIdle.Controls.Add(this.lbIdle);
            this.gpIdle.Controls.Add(this.bnRemove);
            this.gpIdle.Controls.Add(this.bnAdd);
            this.gpIdle.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpIdle.Location = new System.Drawing.Point(3, 182);
            this.gpIdle.Name = "gpIdle";
            this.gpIdle.Size = new System.Drawing.Size(463, 146);
            this.gpIdle.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpIdle.Style.BackColorGradientAngle = 90;
            this.gpIdle.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpIdle.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIdle.Style.BorderBottomWidth = 1;
            this.gpIdle.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpIdle.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIdle.Style.BorderLeftWidth = 1;
            this.gpIdle.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIdle.Style.BorderRightWidth = 1;
            this.gpIdle.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpIdle.Style.BorderTopWidth = 1;
            this.gpIdle.Style.CornerDiameter = 4;
            this.gpIdle.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpIdle.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpIdle.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpIdle.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpIdle.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpIdle.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpIdle.TabIndex = 1;
            this.gpIdle.Text = "Idle Sequences";
            // 
            // bnRemove
            // 
            this.bnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnRemove.Image = global::ShowPlayer.Properties.Resources.delete;
            this.bnRemove.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.bnRemove.Location = new System.Drawing.Point(329, 58);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(89, 40);
            this.superTooltip1.SetSuperTooltip(this.bnRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Idle Sequence", "", "Removes the selected Idle sequence.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnRemove.TabIndex = 2;
            this.bnRemove.Text = "Remove";
            this.bnRemove.Click += new System.EventHandler(this.bnRemove_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAdd.Image = global::ShowPlayer.Properties.Resources.add;
            this.bnAdd.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.bnAdd.Location = new System.Drawing.Point(329, 3);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(89, 40);
            this.superTooltip1.SetSuperTooltip(this.bnAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Idle Sequence", "", "Adds a .sho file as to be played in Interactive mode, whilst waiting for someone to select a show from the App or Show Selector.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnAdd.TabIndex = 1;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // gpShowSelector
            // 
            this.gpShowSelector.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpShowSelector.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpShowSelector.Controls.Add(this.tbPlaying);
            this.gpShowSelector.Controls.Add(this.tbInactive);
            this.gpShowSelector.Controls.Add(this.label3);
            this.gpShowSelector.Controls.Add(this.cbUseShowSelector);
            this.gpShowSelector.Controls.Add(this.numShowSelectorId);
            this.gpShowSelector.Controls.Add(this.cbNetworks);
            this.gpShowSelector.Controls.Add(this.label2);
            this.gpShowSelector.Controls.Add(this.bnDownload);
            this.gpShowSelector.Controls.Add(this.label1);
            this.gpShowSelector.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpShowSelector.Location = new System.Drawing.Point(3, 41);
            this.gpShowSelector.Name = "gpShowSelector";
            this.gpShowSelector.Size = new System.Drawing.Size(463, 134);
            this.gpShowSelector.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpShowSelector.Style.BackColorGradientAngle = 90;
            this.gpShowSelector.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpShowSelector.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowSelector.Style.BorderBottomWidth = 1;
            this.gpShowSelector.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpShowSelector.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowSelector.Style.BorderLeftWidth = 1;
            this.gpShowSelector.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowSelector.Style.BorderRightWidth = 1;
            this.gpShowSelector.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShowSelector.Style.BorderTopWidth = 1;
            this.gpShowSelector.Style.CornerDiameter = 4;
            this.gpShowSelector.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpShowSelector.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpShowSelector.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpShowSelector.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpShowSelector.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShowSelector.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShowSelector.TabIndex = 0;
            this.gpShowSelector.Text = "Show Selector";
            // 
            // tbPlaying
            // 
            this.tbPlaying.Border.Class = "TextBoxBorder";
            this.tbPlaying.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPlaying.Location = new System.Drawing.Point(143, 65);
            this.tbPlaying.Multiline = true;
            this.tbPlaying.Name = "tbPlaying";
            this.tbPlaying.PreventEnterBeep = true;
            this.tbPlaying.Size = new System.Drawing.Size(162, 39);
            this.superTooltip1.SetSuperTooltip(this.tbPlaying, new DevComponents.DotNetBar.SuperTooltipInfo("Playing Message", "", "This is the message that is displayed on the Show Selector LCD (and Mobile App) whenever a show is running. You can display the elapsed time of the show using  %time%  in the text.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.tbPlaying.TabIndex = 10;
            this.tbPlaying.TextChanged += new System.EventHandler(this.tbPlaying_TextChanged);
            // 
            // tbInactive
            // 
            this.tbInactive.Border.Class = "TextBoxBorder";
            this.tbInactive.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbInactive.Location = new System.Drawing.Point(-3, 64);
            this.tbInactive.Multiline = true;
            this.tbInactive.Name = "tbInactive";
            this.tbInactive.PreventEnterBeep = true;
            this.tbInactive.Size = new System.Drawing.Size(142, 39);
            this.superTooltip1.SetSuperTooltip(this.tbInactive, new DevComponents.DotNetBar.SuperTooltipInfo("Inactive Message", "", "This is the message that is displayed on the Show Selector LCD (and Mobile App) whenever shows are not available (i.e. During the day when no Schedule is active).", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.tbInactive.TabIndex = 9;
            this.tbInactive.TextChanged += new System.EventHandler(this.tbInactive_TextChanged);
            // 
            // bnDownload
            // 
            this.bnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDownload.Enabled = false;
            this.bnDownload.Image = global::ShowPlayer.Properties.Resources.DirectDownload;
            this.bnDownload.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.bnDownload.Location = new System.Drawing.Point(329, 64);
            this.bnDownload.Name = "bnDownload";
            this.bnDownload.Size = new System.Drawing.Size(89, 40);
            this.superTooltip1.SetSuperTooltip(this.bnDownload, new DevComponents.DotNetBar.SuperTooltipInfo("Download Show Titles", "", resources.GetString("bnDownload.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnDownload.TabIndex = 2;
            this.bnDownload.Text = "Download Show Titles";
            this.bnDownload.Click += new System.EventHandler(this.bnDownload_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // InteractiveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "InteractiveControl";
            this.Size = new System.Drawing.Size(477, 462);
            ((System.ComponentModel.ISupportInitialize)(this.numShowSelectorId)).EndInit();
            this.gbTcp.ResumeLayout(false);
            this.gbTcp.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.gpIdle.ResumeLayout(false);
            this.gpIdle.PerformLayout();
            this.gpShowSelector.ResumeLayout(false);
            this.gpShowSelector.PerformLayout();
            this.ResumeLayout(false);
        }

	}
}
