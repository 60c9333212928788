/*
 * Shows, in a grid, one row per controller entry of the show's pixel items, optionally with a
 * per-row validation status. Initialise builds the columns and checks whether a network link is
 * open, and it must run before BindDevice, which reads the stored show. BindDevice or
 * BindPixelItem then fill the data source. When binding completes, each row's output is sent off
 * for validation. Responses return through a static event, are marshalled onto the UI thread and
 * set the row's icon. Cell clicks open dialogs and, on OK, RefreshDisplay repeats whichever bind
 * ran last, using boundObject.
 */
using DevComponents.DotNetBar.Rendering;
using DevComponents.Instrumentation;
using LorvoDex;
using LorvoDex.Designer.Properties;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Protocols;
using LorvoDex.Show;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    public class ChannelListPixel : UserControl
    {
        /// <summary>
        /// Responses received since the last bind. Every bind clears the list, and the results
        /// dialog receives it when a validation cell is clicked.
        /// </summary>
        private List<ValidationResponse> validationResults = new List<ValidationResponse>();
        Show.Show show;
        /// <summary>
        /// Holds either the comma-joined "networkType,networkId,deviceId" string from BindDevice or
        /// the PixelItem from BindPixelItem. RefreshDisplay checks its runtime type to decide which
        /// bind to repeat.
        /// </summary>
        public  object  boundObject;
        /// <summary>
        /// Set in Initialise. It gates both the Validation column's visibility and the sending of
        /// validation requests after each binding.
        /// </summary>
        bool commsOpen;
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
      
        /// <summary>
        /// Column positions are recorded from Columns.Add, so the click and validation handlers do
        /// not depend on fixed column order. The Network Id column's position is not kept because
        /// no handler needs it.
        /// </summary>
        private int colNoIdx;
        private int colControllerIdx;
        private int colOutputIdx;
        private int colNumPixelsIdx;
        private int colDirectionIdx;
        private int colEditIdx;
        private int colNameIdx;
        private int colValidationIdx;

        /// <summary>
        /// An event that clients can use to be notified whenever the
        /// pixel chain has changed.
        /// </summary>
        public event PixelsChanged OnPixelsChanged;

        public DataGridView Grid
        {
            get { return dataGridView1; }
        }

        public ChannelListPixel()
        {
            this.InitializeComponent();

            // The event is static, so responses for any requester arrive here. The handler keeps
            // only those whose Item is one of this grid's bound rows.
            LorvoDex.Show.ConfigurationValidator.OnValidationComplete += ConfigurationValidator_OnValidationComplete;
        }

        public void Initialise(LorvoDex.Show.Show show)
        {
            this.show = show;

            // Rows and columns are cleared so that a repeated call rebuilds the layout instead of
            // appending to it.
            dataGridView1.Rows.Clear();

            dataGridView1.Columns.Clear();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataBindingComplete += dataGridView1_DataBindingComplete;
            dataGridView1.DataError += dataGridView1_DataError;

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "Pixel Item";
            colName.DataPropertyName = "Name";
            this.colNameIdx = dataGridView1.Columns.Add(colName);

            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Index";
            col.HeaderText = "Section";
            this.colNoIdx = dataGridView1.Columns.Add(col);

            DataGridViewTextBoxColumn colnId = new DataGridViewTextBoxColumn();
            colnId.DataPropertyName = "NetworkId";
            colnId.HeaderText = "Network Id";
            dataGridView1.Columns.Add(colnId);

            DataGridViewTextBoxColumn colCtrlId = new DataGridViewTextBoxColumn();
            colCtrlId.DataPropertyName = "ControllerId";
            colCtrlId.HeaderText = "Controller";
            this.colControllerIdx = dataGridView1.Columns.Add(colCtrlId);

            DataGridViewTextBoxColumn colOut = new DataGridViewTextBoxColumn();
            colOut.DataPropertyName = "OutputPort";
            colOut.HeaderText = "Output";
            this.colOutputIdx = dataGridView1.Columns.Add(colOut);

            DataGridViewTextBoxColumn colPix = new DataGridViewTextBoxColumn();
            colPix.DataPropertyName = "NumPixels";
            colPix.HeaderText = "No. of Pixels";
            this.colNumPixelsIdx = dataGridView1.Columns.Add(colPix);
            
            DataGridViewCheckBoxColumn colRevClk = new DataGridViewCheckBoxColumn();
            colRevClk.HeaderText = "Rev.";
            colRevClk.DataPropertyName = "ReverseWired";
            this.colDirectionIdx = dataGridView1.Columns.Add(colRevClk);

            DataGridViewImageColumn colValidate = new DataGridViewImageColumn();
            colValidate.HeaderText = "Validation";
            // A blank 8x8 bitmap is the cell image until a validation response replaces it. Zoom
            // layout scales whichever image is set to the cell.
            colValidate.Image = new Bitmap(8, 8);
            colValidate.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.colValidationIdx = dataGridView1.Columns.Add(colValidate);

            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            // With UseColumnTextForButtonValue, every row's button reads "Edit" whatever the bound
            // data holds.
            buttonColumn.Text = "Edit";
            buttonColumn.UseColumnTextForButtonValue = true;
            colEditIdx = dataGridView1.Columns.Add(buttonColumn);

            commsOpen = false;

            try
            {
                // The Validation column is shown only when a LorvoDex_v1 or LorvoDex_v1_Ethernet
                // network reports itself open. If the lookup throws, commsOpen stays false.
                commsOpen = Manager.GetNetworks().Any(x => (x is LorvoDex_v1 && ((LorvoDex_v1)x).isOpen()) || (x is LorvoDex_v1_Ethernet && ((LorvoDex_v1_Ethernet)x).isOpen()));
            }
            catch { }
            colValidate.Visible = commsOpen;
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog when a bound value cannot be displayed.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// A null networkType clears the grid and returns without changing boundObject. An empty
        /// networkId or pDeviceId acts as a wildcard, so both empty lists every controller of every
        /// pixel item.
        /// </summary>
        public void BindDevice(string networkType, string networkId, string pDeviceId)
        {
            if (networkType == null)
            {
                lock (this.dataGridView1)
                {
                    validationResults.Clear();
                    dataGridView1.DataSource = null;
                }
                return;
            }

            boundObject = networkType+","+networkId+","+pDeviceId.ToString();

            SortableBindingList<PixelListItem> lst = new SortableBindingList<PixelListItem>();
            foreach (IGridRow item in show.items.Values)
            {
                if (item is PixelItem)
                {
                    // The index counts every controller of the item, matched or not, so each row
                    // points at its own controller. Example: if controllers A, B and C exist and
                    // only C matches, C gets index 2, and the PixelListItem then reads
                    // controllers[2].
                    int index = 0;
                    foreach (RGB_Controller ctrl in ((PixelItem)item).controllers)
                    {
                        if ((networkId == "" || networkId == ctrl.networkId) && (pDeviceId == "" || pDeviceId == ctrl.ControllerIP))
                        {
                            PixelListItem pli = new PixelListItem((PixelItem)item, index);
                            lst.Add(pli);
                        }
                        index++;
                    }
                }
            }
            lock (this.dataGridView1)
            {
                validationResults.Clear();
                dataGridView1.DataSource = null;
                // Resetting DataSource to null first forces a fresh binding and fresh
                // DataBindingComplete validation. Rows sort by network, then controller IP, then
                // output. OutputPort is zero-padded to two digits, so the string sort matches
                // numeric order for ports 0 to 99, putting "02" before "10".
                dataGridView1.DataSource = lst.OrderBy(x => x.NetworkId).ThenBy(y => y.ControllerId).ThenBy(z => z.OutputPort).ToList();
            }
        }

        /// <summary>
        /// Lists every controller of one pixel item and hides the Edit column. A null item only
        /// empties the grid and leaves boundObject and the stored results as they were.
        /// </summary>
        public void BindPixelItem(LorvoDex.Show.PixelItem pi)
        {
            if (pi == null)
            {
                dataGridView1.DataSource = null;
                return;
            }
            boundObject = pi;

            SortableBindingList<PixelListItem> lst = new SortableBindingList<PixelListItem>();
            int index = 0;
            foreach (RGB_Controller ctrl in pi.controllers)
            {
                PixelListItem pli = new PixelListItem(pi, index);
                lst.Add(pli);
                index++;
            }
            lock (this.dataGridView1)
            {
                validationResults.Clear();
                dataGridView1.Columns[colEditIdx].Visible = false;
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = lst.OrderBy(x => x.NetworkId).ThenBy(y => y.ControllerId).ThenBy(z => z.OutputPort).ToList();
            }
        }

        /// <summary>
        /// Runs after each binding. When comms are open, it sends one request per row, carrying the
        /// row object as Item so that the response can be matched back to its row by reference.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (commsOpen)
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    PixelListItem item = r.DataBoundItem as PixelListItem;
                    if (item != null)
                    {
                        ConfigurationValidator.ValidationRequest(new ValidationRequest() { NetworkId = item.NetworkId, ControllerId = item.ControllerId, Output = int.Parse(item.OutputPort), NumberOfPixels = item.NumPixels, StartPixel = item.FirstPixelOffset, Item = item });
                    }
                }
            }
        }

        /// <summary>
        /// Raises OnPixelsChanged and then rebinds from boundObject. A string is split back into
        /// its three parts for BindDevice. When boundObject is null, only the event fires. Any
        /// exception is swallowed.
        /// </summary>
        public void RefreshDisplay()
        {
            try
            {
                if (OnPixelsChanged != null)
                {
                    OnPixelsChanged();
                }
                if (boundObject is string)
                {
                    string[] s = (boundObject as string).Split(',');
                    BindDevice(s[0], s[1], s[2]);
                }
                else if (boundObject is PixelItem)
                {
                    BindPixelItem(boundObject as PixelItem);
                }
            }
            catch { }
        }

        /// <summary>
        /// A RowIndex of -1 (the header row) is ignored. The Validation cell opens the results
        /// dialog for that row, and the Edit cell opens the pixel item's property editor. Only an
        /// OK result triggers RefreshDisplay, which rebinds and revalidates.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lock (dataGridView1)
                {
                    if (e.ColumnIndex == colValidationIdx && e.RowIndex >= 0)
                    {
                        PixelListItem pli = dataGridView1.Rows[e.RowIndex].DataBoundItem as PixelListItem;
                        if (pli != null)
                        {
                            if (new ValidationResultsForm(validationResults, pli) { StartPosition = FormStartPosition.CenterParent }.ShowDialog() == DialogResult.OK)
                            {
                                RefreshDisplay();
                            }
                        }
                    }
                    else if (e.ColumnIndex == colEditIdx && e.RowIndex >= 0)
                    {
                        PixelListItem pli = dataGridView1.Rows[e.RowIndex].DataBoundItem as PixelListItem;
                        if (pli != null)
                        {
                            if (WireForm.DisplayPixelItemProperties(pli.item, -1, -1) == DialogResult.OK)
                            {
                                RefreshDisplay();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The grid background is taken from the Office 2007 renderer's form colour. If the global
        /// renderer is a different type, the cast throws, and the default background stays.
        /// </summary>
        private void ChannelListPixel_Load(object sender, EventArgs e)
        {
            try
            {
                Office2007ColorTable ct = ((Office2007Renderer)GlobalManager.Renderer).ColorTable;
                dataGridView1.BackgroundColor = ct.Form.BackColor;
            }
            catch { }
        }

        /// <summary>
        /// The event may be raised off the UI thread. Invoke re-enters this method on the UI thread
        /// before the grid is touched. Responses are stored and displayed only while the grid is
        /// visible. Rows are matched by reference to resp.Item, so responses to an earlier binding
        /// find no row, because each bind creates new PixelListItem objects.
        /// </summary>
        private void ConfigurationValidator_OnValidationComplete(ValidationResponse resp)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate()
                    {
                        this.ConfigurationValidator_OnValidationComplete(resp);
                    });
                }
                else
                {
                    if (dataGridView1.Visible)
                    {
                        lock (this.dataGridView1)
                        {
                            validationResults.Add(resp);
                            foreach (DataGridViewRow r in dataGridView1.Rows)
                            {
                                if (r.DataBoundItem == resp.Item)
                                {
                                    DataGridViewImageCell c = r.Cells[colValidationIdx] as DataGridViewImageCell;
                                    // Fail shows a cross, Warning a warning sign, and any other
                                    // code a check mark. The response message becomes the cell
                                    // tooltip, and the loop stops at the first matching row.
                                    if (resp.Response == ValidationResponse.ResponseCode.Fail)
                                    {
                                        c.Value = Resources.cross1;
                                    }
                                    else if (resp.Response == ValidationResponse.ResponseCode.Warning)
                                    {
                                        c.Value = Resources.warnings;
                                    }
                                    else
                                    {
                                        c.Value = Resources.check_mark;
                                    }
                                    c.ToolTipText = resp.Message;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with programmatic editing and full-row selection, so clicks only
        /// select rows or trigger the button and image handlers. CellClick is wired here rather
        /// than in Initialise, so rebuilding the columns does not add it twice.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new Point(0, 2);
            this.dataGridView1.Margin = new Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(536, 194);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-LICENSE-KEY";
            // 
            // ChannelListPixel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.dataGridView1);
            this.Margin = new Padding(2);
            this.Name = "ChannelListPixel";
            this.Size = new Size(536, 197);
            this.Load += new EventHandler(this.ChannelListPixel_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public delegate void PixelsChanged();
    }

    /// <summary>
    /// Represents a single item within the chain list, which is a wrapper around a pixel item/controller
    /// combination sometimes.
    /// </summary>
    public class PixelListItem
    {
        /// <summary>
        /// Wraps one controller entry of a pixel item as a bindable row. Each property reads the
        /// controller live at Index-1 and falls back to a default if the read throws.
        /// </summary>
        public PixelItem item { get; private set; }

        /// <summary>
        /// Index is 1-based: the constructor stores ctrlIndex+1, and every controller lookup
        /// subtracts 1. The grid's Section column shows this 1-based value.
        /// </summary>
        public int Index { get; set; }
        
        public string Name { get { try { return item.Name; } catch { } return ""; } }
        
        /// <summary>
        /// Controller returns the controller's controllerId, while ControllerId returns its
        /// ControllerIP. The grid's Controller column and the sort both use ControllerId, that is,
        /// the IP.
        /// </summary>
        public string Controller { get { try { return item.controllers[Index-1].controllerId; } catch {} return ""; } }
        
        public string ControllerId { get { try { return item.controllers[Index-1].ControllerIP; } catch { } return ""; } }

        /// <summary>
        /// Formatted with "00", so port 5 becomes "05". The validation request parses this back
        /// with int.Parse.
        /// </summary>
        public string OutputPort { get { try { return item.controllers[Index - 1].ControllerOutputPort.ToString("00"); } catch { } return ""; } }
        
        public string NetworkId { get { try { return item.controllers[Index-1].networkId; } catch { } return ""; } }
        
        public int NumPixels { get { try { return item.controllers[Index - 1].channels; } catch { } return 0; } }
        
        public bool ReverseWired { get { try { return item.controllers[Index-1].ReverseWired; } catch { } return false; } }

        /// <summary>
        /// If the controller cannot be read, the offset defaults to 1, whereas the other numeric
        /// property defaults to 0.
        /// </summary>
        public int FirstPixelOffset { get { try { return item.controllers[Index-1].StartOffset; } catch { } return 1; } }

        public PixelListItem(PixelItem item, int ctrlIndex) 
        {
            this.item = item;
            this.Index = ctrlIndex + 1;
        }
    }
}
