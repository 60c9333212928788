/*
 * A user control that lists the shows of a project and lets an operator start or stop one by hand
 * or open the mode-change dialog. Init must be called before the buttons are used, because every
 * click handler relies on the stored project and controller. Each time the control is shown or
 * hidden, the list is rebuilt from the project's show details. Play hands the selected show's file
 * name to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ShowPlayer
{
    public class ModeControl : UserControl
    {
        ShowProject showProject;
        ShowController showController;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX bnPlayManual;
        private DevComponents.DotNetBar.ButtonX bnStop;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lbShows;
        private DevComponents.DotNetBar.ButtonX bnChangeMode;

        public ModeControl()
        {
            InitializeComponent();
            this.VisibleChanged += ModeControl_VisibleChanged;
        }

        /// <summary>
        /// Runs on both showing and hiding. Before Init has supplied a project, the list is only
        /// cleared and stays empty.
        /// </summary>
        void ModeControl_VisibleChanged(object sender, EventArgs e)
        {
            lbShows.Items.Clear();
            if (showProject != null) 
            {
                lbShows.Items.AddRange(this.ShowProject.ShowDetails.ToArray());
            }
        }
        
        /// <summary>
        /// Only stores the references; it does not fill the list, which waits for the next
        /// visibility change.
        /// </summary>
        public void Init(ShowProject showProject, ShowController showController)
        {
            this.showProject = showProject;
            this.showController = showController;
        }
        public ShowProject ShowProject { get { return showProject; } }

        private void bnPlayManual_Click(object sender, EventArgs e)
        {
            // Does nothing unless exactly one show is selected; the cast holds because the list is
            // filled only with ShowDetails.
            if (lbShows.SelectedItems.Count == 1)
            {
                showController.StartShow(((ShowDetails)lbShows.SelectedItem).Filename);
            }
        }

        private void bnStop_Click(object sender, EventArgs e)
        {
            showController.StopShow();            
        }

        private void bnChangeMode_Click(object sender, EventArgs e)
        {
            ChangeModeForm changeModeForm = new ChangeModeForm();
            changeModeForm.Init(showProject, showController);
            // Modal, so this handler blocks until the dialog closes.
            changeModeForm.ShowDialog();
        }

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
            this.bnPlayManual = new DevComponents.DotNetBar.ButtonX();
            this.bnStop = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bnChangeMode = new DevComponents.DotNetBar.ButtonX();
            this.lbShows = new System.Windows.Forms.ListBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnPlayManual
            // 
            this.bnPlayManual.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPlayManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPlayManual.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnPlayManual.Location = new System.Drawing.Point(618, 20);
            this.bnPlayManual.Name = "bnPlayManual";
            this.bnPlayManual.Size = new System.Drawing.Size(75, 23);
            this.bnPlayManual.TabIndex = 16;
            this.bnPlayManual.Text = "Play";
            this.bnPlayManual.Click += new System.EventHandler(this.bnPlayManual_Click);
            // 
            // bnStop
            // 
            this.bnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnStop.Location = new System.Drawing.Point(618, 49);
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new System.Drawing.Size(75, 23);
            this.bnStop.TabIndex = 17;
            this.bnStop.Text = "Stop";
            this.bnStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bnChangeMode);
            this.groupBox2.Controls.Add(this.lbShows);
            this.groupBox2.Controls.Add(this.bnStop);
            this.groupBox2.Controls.Add(this.bnPlayManual);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(702, 204);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manual Control";
            // 
            // bnChangeMode
            // 
            this.bnChangeMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnChangeMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnChangeMode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnChangeMode.Location = new System.Drawing.Point(618, 154);
            this.bnChangeMode.Name = "bnChangeMode";
            this.bnChangeMode.Size = new System.Drawing.Size(75, 38);
            this.bnChangeMode.TabIndex = 21;
            this.bnChangeMode.Text = "Change Mode";
            this.bnChangeMode.Click += new System.EventHandler(this.bnChangeMode_Click);
            // 
            // lbShows
            // 
            this.lbShows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbShows.FormattingEnabled = true;
            this.lbShows.Location = new System.Drawing.Point(7, 20);
            this.lbShows.Name = "lbShows";
            this.lbShows.Size = new System.Drawing.Size(605, 173);
            this.lbShows.TabIndex = 18;
            // 
            // ModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "ModeControl";
            this.Size = new System.Drawing.Size(702, 204);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
