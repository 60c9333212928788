/*
 * Enumerates the DirectShow video input devices into a drop-down list and, on OK, builds a
 * VideoCaptureDevice from the chosen entry's moniker string. The list items and devices share
 * indices, so the list position picks the device.
 */
using System;
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace LorvoDex.Pixel2D.WebCamMapping
{
    /// <summary>
    /// Lists the video input devices and gives the chosen one, not yet started, as SelectedDevice
    /// after OK. With no device present, OK stays disabled.
    /// </summary>
    public class SelectCameraForm : Form
    {
        private FilterInfoCollection devices;

        private Label lblCamera;
        private ComboBox cbCamera;
        private Button bnOK;
        private Button bnCancel;

        public VideoCaptureDevice SelectedDevice { get; private set; }

        public SelectCameraForm()
        {
            InitializeComponent();
            try
            {
                // If enumeration throws, devices stays null and the list gets only the
                // placeholder; the check on devices later keeps OK disabled.
                devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                foreach (FilterInfo device in devices)
                    cbCamera.Items.Add(device.Name);
            }
            catch (Exception)
            {
            }
            if (cbCamera.Items.Count > 0)
                cbCamera.SelectedIndex = 0;
            else
                cbCamera.Items.Add("No camera found");
            bnOK.Enabled = devices != null && devices.Count > 0;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // The combo index doubles as the index into devices, which holds because OK is enabled
            // only when the items came from devices.
            SelectedDevice = new VideoCaptureDevice(devices[cbCamera.SelectedIndex].MonikerString);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblCamera = new Label();
            this.cbCamera = new ComboBox();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblCamera
            // 
            this.lblCamera.AutoSize = true;
            this.lblCamera.Location = new System.Drawing.Point(12, 15);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(46, 13);
            this.lblCamera.TabIndex = 0;
            this.lblCamera.Text = "Camera:";
            // 
            // cbCamera
            // 
            this.cbCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCamera.Location = new System.Drawing.Point(70, 12);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.Size = new System.Drawing.Size(250, 21);
            this.cbCamera.TabIndex = 1;
            // 
            // bnOK
            // 
            this.bnOK.Location = new System.Drawing.Point(164, 48);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 2;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(245, 48);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 3;
            this.bnCancel.Text = "Cancel";
            // 
            // SelectCameraForm
            // 
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 82);
            this.Controls.Add(this.lblCamera);
            this.Controls.Add(this.cbCamera);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCameraForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Camera";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
