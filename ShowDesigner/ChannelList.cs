/*
 * Shows a show's channels in an editable grid and lets the user add, delete and renumber them.
 * Initialise must run first: it stores the show, builds the columns and records whether a LorvoDex
 * network is open. One of the Bind methods then fills the grid with a sortable list of channels
 * drawn from the show's display items and segments, and records the bound scope in boundObject so
 * RefreshDisplay can rebuild the same view after an edit. After each binding, each row gets its
 * own segment and network id choices, and while a network is open each channel goes to
 * ConfigurationValidator, whose later responses set an icon in the validation column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;
using System.Reflection;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;
using LorvoDex.Designer.Properties;
using LorvoDex.Generic;
using DevComponents.DotNetBar.Rendering;
using System.Drawing.Drawing2D;

namespace LorvoDex.Designer
{
	public partial class ChannelList : UserControl
	{
		/// <summary>
		/// Raised after a cell edit and at the start of every RefreshDisplay, so the host can react
		/// to channel changes; it carries no details of what changed.
		/// </summary>
		public event ChannelsChanged OnChannelsChanged;
		
        public delegate void ChannelsChanged();
        
        /// <summary>
        /// Latest validation response per channel: the completion handler removes any earlier
        /// response for the same item before adding the new one, so each channel has at most one
        /// entry. The whole list goes to ValidationResultsForm on a click.
        /// </summary>
        List<ValidationResponse> validationResults = new List<ValidationResponse>();
        
        /// <summary>
        /// Set by Initialise and read by every Bind and combo method, so none of them can run
        /// before Initialise.
        /// </summary>
        Show.Show show;
        
        /// <summary>
        /// The scope of the current view, which RefreshDisplay and AddChannels read back: null for
        /// all channels, a DisplayItem, a Segment, or a string "networkType,networkId,deviceId" set
        /// by BindDevice.
        /// </summary>
        public object boundObject;
        
        /// <summary>
        /// Column positions returned by Columns.Add in Initialise. The grid's column order is Name
        /// 0, Group 1, Segment 2, Colour 3, Network Id 4, Device Id 5, Channel Id 6, Validation 7,
        /// Net Description 8, and several handlers use 1, 2 and 4 directly, so adding a column
        /// before these shifts them.
        /// </summary>
        int colSegmentIdx;
        int colGroupIdx;
        int colChannelIdx;
        int colDeviceIdx;
        int colNameIdx;
        /// <summary>
        /// Index of the hidden Net Description column, which every Bind method sorts by.
        /// </summary>
        int devchanCol;
        int colValidationIdx;
        
        /// <summary>
        /// Found once in Initialise; while false the validation column stays hidden and no
        /// validation requests are sent.
        /// </summary>
        bool commsOpen;
        
        DataGridViewComboBoxColumn colGroup;
        DataGridViewComboBoxColumn colColour;

        public System.Windows.Forms.DataGridView Grid
        {
        	get
        	{
        		return this.dataGridView1;
        	}
        }
        
        /// <summary>
        /// ConfigurationValidator.OnValidationComplete is a static event, so every ChannelList
        /// created stays subscribed and receives each response.
        /// </summary>
        public ChannelList()
        {
            InitializeComponent();
            ConfigurationValidator.OnValidationComplete += 
                new ConfigurationValidator.ValidationComplete(ConfigurationValidator_OnValidationComplete);
        }

        public void Initialise(Show.Show show)
        {
            this.show = show;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();      
            dataGridView1.AutoGenerateColumns = false;
            // These handlers are added in code rather than in the designer; DataError is handled
            // so combo values missing from a cell's list do not raise the grid's default error.
            dataGridView1.CellEndEdit +=new DataGridViewCellEventHandler(dataGridView1_CellEndEdit);
            dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);
            // (under Mono a sort of the bound list makes the rows anew without DataBindingComplete)
            dataGridView1.Sorted += (s, e) => dataGridView1_DataBindingComplete(s, null);
            dataGridView1.DataError += new DataGridViewDataErrorEventHandler(dataGridView1_DataError);
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged); 

            var txtNameCol = new DataGridViewTextBoxColumn();
            txtNameCol.DataPropertyName = "Name";
            txtNameCol.HeaderText = "Channel Name";
            // AutoGenerateColumns is off, so only these columns appear, each bound by
            // DataPropertyName to a property of Channel.
            colNameIdx = dataGridView1.Columns.Add(txtNameCol);

            // Kept as a field so PopulateDisplayItemCombo can refill its items with display item
            // names after Initialise.
            colGroup = new DataGridViewComboBoxColumn();                 
            colGroup.DataPropertyName = "DisplayItem";
            colGroup.HeaderText = "Group";
            colGroupIdx = dataGridView1.Columns.Add(colGroup);
            
            // The Segment column has no shared list; SetSegmentComboBox gives each cell the
            // segments of the group chosen in its row.
            var colSegment = new DataGridViewComboBoxColumn();                 
            colSegment.DataPropertyName = "Segment";
            colSegment.HeaderText = "Segment";
            colSegmentIdx = dataGridView1.Columns.Add(colSegment);
     
            List<string> dataSource = new List<string>();
            // Colour choices are the comma-separated names in the SystemColours setting followed
            // by the fixed RGB entries; for example a setting of "Red,Green" gives six choices.
            dataSource.AddRange(Settings.Default.SystemColours.Split(new char[] { ',' }));
            dataSource.AddRange(new string[] { "RGB", "RGB - Red", "RGB - Green", "RGB - Blue" });
            colColour = new DataGridViewComboBoxColumn();                 
            colColour.DataPropertyName = "ColourName";
            colColour.HeaderText = "Colour";
            colColour.DataSource = dataSource;
            dataGridView1.Columns.Add(colColour);
            
            // As with Segment, each Network Id cell gets its own list from SetNetworkIdComboBox.
            var colNetwork = new DataGridViewComboBoxColumn();                 
            colNetwork.DataPropertyName = "NetworkId";
            colNetwork.HeaderText = "Network Id";
            dataGridView1.Columns.Add(colNetwork);
            
            var txtDeviceCol = new DataGridViewTextBoxColumn();
            txtDeviceCol.DataPropertyName = "DeviceId";
            txtDeviceCol.HeaderText = "Device Id";
            colDeviceIdx = dataGridView1.Columns.Add(txtDeviceCol);
            
            txtDeviceCol = new DataGridViewTextBoxColumn();
            txtDeviceCol.DataPropertyName = "ChannelId";
            txtDeviceCol.HeaderText = "Channel Id";
            colChannelIdx = dataGridView1.Columns.Add(txtDeviceCol);

            var imgValidationCol = new DataGridViewImageColumn();
            imgValidationCol.HeaderText = "Validation";
            // A blank 8x8 bitmap stands as the cell image until a validation response sets an
            // icon.
            imgValidationCol.Image = new Bitmap(8,8);
            imgValidationCol.ImageLayout = DataGridViewImageCellLayout.Zoom;
            colValidationIdx = dataGridView1.Columns.Add(imgValidationCol);
            
            commsOpen = false;
            try
            {
            	// Comms count as open when any network is a LorvoDex_v1 or LorvoDex_v1_Ethernet
            	// reporting isOpen; an exception from the manager leaves commsOpen false.
            	commsOpen = Manager.GetNetworks().Any( x => 
            	                                       (x is LorvoDex_v1 && ((LorvoDex_v1)x).isOpen()) ||  
            	                                       (x is LorvoDex_v1_Ethernet && ((LorvoDex_v1_Ethernet)x).isOpen()));
            } 
            catch
            {
 
            }
            imgValidationCol.Visible = commsOpen;
            
            txtDeviceCol = new DataGridViewTextBoxColumn();                 
            txtDeviceCol.DataPropertyName = "NetworkDescription";
            txtDeviceCol.HeaderText = "Net Description";
            txtDeviceCol.Visible = false;
            devchanCol = dataGridView1.Columns.Add(txtDeviceCol);

            PopulateDisplayItemCombo();
        }

       

        /// <summary>
        /// Lists the names of display items in the show (items with a null name are skipped) as the
        /// Group choices; call it again after display items are added or renamed.
        /// </summary>
        public void PopulateDisplayItemCombo()
        {
            colGroup.Items.Clear();
            
            foreach (IGridRow row in show.items.Values)
            {
                if (row is DisplayItem && row.Name != null)
                {
                    colGroup.Items.Add(row.Name);
                }
            }
        }
        
        /// <summary>
        /// Replaces the Colour column's data source with a fresh list, so changes to the
        /// SystemColours setting show up.
        /// </summary>
        public void PopulateColours()
        {
            // This list holds the configured system colours followed by the same RGB entries
            // that Initialise adds.
            List<string> colours = new List<string>(Settings.Default.SystemColours.Split(new char[] { ',' }));
            colours.AddRange(new string[] { "RGB", "RGB - Red", "RGB - Green", "RGB - Blue" });
            colColour.DataSource = colours;
        }



        /// <summary>
        /// Fires for every edited cell except the validation column, whose own image updates would
        /// otherwise start another validation round.
        /// </summary>
        void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == colValidationIdx)
                {
                    return;
                }
                if (OnChannelsChanged != null)
                {
                    OnChannelsChanged();
                }
                if (commsOpen)
                {
                    Channel c = dataGridView1.Rows[e.RowIndex].DataBoundItem as Channel;
                    // The old icon is cleared before the new request so the cell never shows a
                    // result for the previous values.
                    dataGridView1.Rows[e.RowIndex].Cells[colValidationIdx].Value = new Bitmap(8,8);
                    if (c != null)
                    {
                    	ConfigurationValidator.ValidationRequest(new ValidationRequest(c));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        
        /// <summary>
        /// Shows every channel of every segment of every display item; boundObject is set to null
        /// so RefreshDisplay returns to this view.
        /// </summary>
        public void BindAll()
        {        	

            boundObject = null;

            SortableBindingList<Channel> l = new SortableBindingList<Channel>();

            foreach (IGridRow row in show.items.Values)
            {
                if (row is DisplayItem)
                {
                    foreach (Segment seg in ((DisplayItem)row).Segments.Values)
                    {
                        foreach (Channel chan in seg.channels)
                        {
                            l.Add(chan);
                        }
                    }
                }
            }

             dataGridView1.DataSource = l;
             
             // Each Bind sorts by the hidden Net Description column, so rows of the same network
             // stay together.
             dataGridView1.Sort(dataGridView1.Columns[devchanCol], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// A null display item empties the grid but leaves boundObject as it was.
        /// </summary>
        public void BindDisplayItem(DisplayItem di)
        {
        	if (di == null)
        	{
        		dataGridView1.DataSource = null;
        		return;
        	}
        	
            boundObject = di;

            SortableBindingList<Channel> l = new SortableBindingList<Channel>();

            foreach (Segment seg in di.Segments.Values)
            {
                foreach (Channel chan in seg.channels)
                {
                    l.Add(chan);
                }
            }

             dataGridView1.DataSource = l;
             
             dataGridView1.Sort(dataGridView1.Columns[devchanCol], System.ComponentModel.ListSortDirection.Ascending);
        }

        public void BindSegment(Segment segment)
        {
        	if (segment == null)
        	{
        		dataGridView1.DataSource = null;
        		return;
        	}
        	
            boundObject = segment;

            SortableBindingList<Channel> l = new SortableBindingList<Channel>();

            foreach (Channel chan in segment.channels)
            {
                l.Add(chan);
            }

             dataGridView1.DataSource = l;
             dataGridView1.Sort(dataGridView1.Columns[devchanCol], System.ComponentModel.ListSortDirection.Ascending);
        } 
        
        /// <summary>
        /// An empty networkId or pDeviceId matches any value; for example BindDevice(t, "net1", "")
        /// shows every channel on net1 across all display items. networkType only decides whether
        /// to bind and is kept in boundObject.
        /// </summary>
        public void BindDevice(string networkType, string networkId, string pDeviceId)
        {
        	if (networkType == null)
        	{
        		dataGridView1.DataSource = null;
        		return;
        	}
        	
            // Stored as a comma-joined string so RefreshDisplay can split it back into the three
            // arguments and AddChannels can take the network and device ids from parts 1 and 2.
            boundObject = networkType + "," + networkId + "," + pDeviceId.ToString();

            SortableBindingList<Channel> l = new SortableBindingList<Channel>();

            foreach (IGridRow row in show.items.Values)
            {
                if (row is DisplayItem)
                {
                    foreach (Segment seg in ((DisplayItem)row).Segments.Values)
                    {
                        foreach (Channel chan in seg.channels)
                        {
                            if (networkId == "" || networkId == chan.NetworkId)
                            {
                                if (pDeviceId == "" || pDeviceId == chan.DeviceId)
                                {
                                    // it matches
                                    l.Add(chan);
                                } 
                            }
                        }
                    }
                }
            }

            dataGridView1.DataSource = null;
            dataGridView1.DataSource = l;
            dataGridView1.Sort(dataGridView1.Columns[devchanCol], System.ComponentModel.ListSortDirection.Ascending);
        }
 
        /// <summary>
        /// After the Group column (1) is edited the row's Segment choices are rebuilt from the new
        /// group; after Network Id (4) the cell is rechecked against the known networks.
        /// </summary>
        void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                SetSegmentComboBox(e.RowIndex);
            }
            else if (e.ColumnIndex == 4)
            {
                SetNetworkIdComboBox(e.RowIndex);
            }
        }

        /// <summary>
        /// Binding makes new rows whose combo cells have no lists yet, so each row's segment and
        /// network choices are filled here.
        /// </summary>
        void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    SetSegmentComboBox(i);
                    SetNetworkIdComboBox(i);
                }
                
                if (commsOpen)
                {
                	// A new binding starts with an empty result list, and each bound channel is
                	// sent for validation again.
                	validationResults.Clear();
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        Channel c = row.DataBoundItem as Channel;
                        if (c != null)
                        {
                        	ConfigurationValidator.ValidationRequest(new ValidationRequest(c));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives the Segment cell the segment names of the display item named in the row's Group
        /// cell; if that cell is empty or names no item in the show, the list is left unchanged.
        /// </summary>
        void SetSegmentComboBox(int row)
        {
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dataGridView1.Rows[row].Cells[2];
            
            string selectedItem = dataGridView1[1, row].Value as string;
            if (selectedItem != null && show.items.ContainsKey(selectedItem))
                cell.DataSource = ((DisplayItem)show.items[selectedItem]).Segments.Keys.ToList<string>();
        }

        /// <summary>
        /// Sets the Network Id cell's list to the network ids known to Manager and marks the cell
        /// red with a tooltip when it has no value or its value is not among them.
        /// </summary>
        void SetNetworkIdComboBox(int row)
        {
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dataGridView1.Rows[row].Cells[4];

            var opts = Manager.GetNetworkIds().ToList();
            if (dataGridView1[4, row].Value == null)
            {
                cell.FlatStyle = FlatStyle.Flat;
                cell.Style.BackColor = Color.Red;
                cell.ToolTipText = "No Network Selected";
            }
            else if (opts == null || opts.Count() == 0 || !opts.Contains(dataGridView1[4, row].Value.ToString()))
            {
                cell.FlatStyle = FlatStyle.Flat;
                cell.Style.BackColor = Color.Red;
                cell.ToolTipText = "Network '" + dataGridView1[4, row].Value.ToString() + "' is not defined.";
                // An unknown id is added to this row's list so the combo can still show the
                // current value instead of failing on it.
                opts.Add(dataGridView1[4, row].Value.ToString());
            }
            else
            {
                cell.FlatStyle = FlatStyle.Standard;
                cell.Style.BackColor = SystemColors.Control;
                cell.ToolTipText = "";
            }
            cell.DataSource = opts;
        }

        /// <summary>
        /// Both checks run before the dialog opens, because a new channel needs a display item that
        /// has at least one segment.
        /// </summary>
        public void AddChannels()
        {
        	if (!show.items.Values.Any(z => z is DisplayItem))
        	{
        		MessageBoxEx.Show("Please create a Display Item first.", 
        		                  "No Display Items", 
        		                  MessageBoxButtons.OK, 
        		                  MessageBoxIcon.Error);
        		return;
        	}
        	
        	if (!show.items.Values.Any(z => z is DisplayItem && ((DisplayItem)z).Segments.Count > 0))
        	{
        		MessageBoxEx.Show("Please create a Segment on a Display Item first.", 
        		                  "No Display Items with Segments", 
        		                  MessageBoxButtons.OK, 
        		                  MessageBoxIcon.Error);
        		return;
        	}
        	
        	
            AddChannelsForm f = new AddChannelsForm(show);
            // Prefills the dialog from the current view: group for a display item, group and
            // segment for a segment, network and device ids for a device string. Any exception
            // here is ignored and the form opens with fewer fields set.
            try
            {
            	 if (boundObject is DisplayItem)
	            {
	                DisplayItem di = boundObject as DisplayItem;
	                f.Group = di.Name;
	            }
	            else if (boundObject is Segment)
	            {
	                Segment s = boundObject as Segment;
	                f.Group = s.ParentGrid.Name;
	                f.Segment = s.Name;
	            }
	            else if (boundObject is string)
	            {
                	string[] tmp = (boundObject as string).Split(new char[] { ',' });
                	f.NetworkId = tmp[1];
                	f.DeviceId = tmp[2];	            	
	            }
            }
            catch
            {
            	
            }

            f.StartPosition = FormStartPosition.CenterParent;
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RefreshDisplay();
            }
        }
        
        /// <summary>
        /// Rebuilds the view recorded in boundObject, so the grid shows the model again after
        /// channels were added, deleted or changed; a null boundObject gives BindAll.
        /// </summary>
        public void RefreshDisplay()
        {
            try
            {
                if (OnChannelsChanged != null)
                {
                    OnChannelsChanged();
                }
                if (boundObject is Show.DisplayItem)
                {
                    BindDisplayItem(boundObject as Show.DisplayItem);
                }
                else if (boundObject is Show.Segment)
                {
                    BindSegment(boundObject as Show.Segment);
                }
                else if (boundObject is string)
                {
                    string[] tmp = (boundObject as string).Split(new char[] { ',' });
                    BindDevice(tmp[0], tmp[1], tmp[2]);
                }
                else
                {
                    BindAll();
                }
            }
            catch
            {
            }       	
        }
        
        /// <summary>
        /// Each selected row is mapped back to its model channel through the Group and Segment
        /// cells, because removal must go through the owning Segment.
        /// </summary>
        public void DeleteChannels()
        {
        	if (dataGridView1.SelectedRows.Count == 0)
        		return;
        
        	System.Windows.Forms.DialogResult confirm = System.Windows.Forms.DialogResult.Cancel;
        	if (dataGridView1.SelectedRows.Count == 1)
        	{
        		confirm = MessageBoxEx.Show("Are you sure you want to delete this channel?", 
        		                            "Confirm Delete", 
        		                            MessageBoxButtons.YesNo, 
        		                            MessageBoxIcon.Question);
        	}
        	else
        	{
        		confirm = MessageBoxEx.Show("Are you sure you want to delete these " + 
        		                            dataGridView1.SelectedRows.Count.ToString() + 
        		                            " channels?", 
        		                            "Confirm Delete", 
        		                            MessageBoxButtons.YesNo, 
        		                            MessageBoxIcon.Question);
        	}
        	
        	if (confirm == System.Windows.Forms.DialogResult.Yes)
        	{
				foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
				{
					// The row's group name looks up the DisplayItem in show.items and its segment
					// name picks the Segment.
					Segment s = ((DisplayItem)show.items[dr.Cells[colGroupIdx].Value.ToString()]).GetSegment(dr.Cells[colSegmentIdx].Value.ToString());
					if (s != null)
					{
						// as there is no findAll, we have to manually check for all criteria
						var toRemove = from chan in s.channels
											where chan.Name == dr.Cells[colNameIdx].Value.ToString()
											where chan.DeviceId.ToString() == dr.Cells[colDeviceIdx].Value.ToString()
											where chan.ChannelId.ToString() == dr.Cells[colChannelIdx].Value.ToString()
											select chan;
						// Only the first channel whose name, device id and channel id all equal
						// the row's cell text is removed, so two identical channels in one segment
						// need two selected rows.
						Channel channel = null;
						foreach (Channel match in toRemove)
						{
							channel = match;
							break;
						}
						s.removeChannel(channel);
					}
				}
                RefreshDisplay();
        	} 
        }

        /// <summary>
        /// Walks all rows in grid order and acts on the selected ones, so numbers are handed out in
        /// the displayed sort order rather than the order in which rows were selected.
        /// </summary>
        internal void RenumberChannels()
        {
        	if (dataGridView1.SelectedRows.Count == 0)
        		return;
        	
        	var dlg = new RenumberChannelsForm();
        	if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        	{
        		int chNo = dlg.ChannelNo;
        		int devNo = dlg.DeviceNo;
        		
				foreach (DataGridViewRow dr in dataGridView1.Rows)
				{
					if (dr.Selected)
					{
						// The channel is found as in DeleteChannels: by display item, segment,
						// then name, device id and channel id text.
						Segment s = ((DisplayItem)show.items[dr.Cells[colGroupIdx].Value.ToString()]).GetSegment(dr.Cells[colSegmentIdx].Value.ToString());
						if (s != null)
						{
							// as there is no findAll, we have to manually check for all criteria
							var result = from chan in s.channels
												where chan.Name == dr.Cells[colNameIdx].Value.ToString()
												where chan.DeviceId.ToString() == dr.Cells[colDeviceIdx].Value.ToString()
												where chan.ChannelId.ToString() == dr.Cells[colChannelIdx].Value.ToString()
												select chan;
							Channel channel = null;
							foreach (Channel match in result)
							{
								channel = match;
								break;
							}
							
							if (channel != null)
							{
								if (dlg.RenumberChannels)
								{
									var protocol = Manager.GetNetwork(channel.NetworkId);
									
									if (protocol is LorvoDex_v1_Ethernet)
									{
										// Ethernet devices are addressed as "IP#number"; other
										// networks use the plain device number.
										channel.DeviceId = dlg.IPAddress + "#" + devNo.ToString();
									}
									else
									{
										channel.DeviceId = devNo.ToString();
									}
									
									channel.ChannelId = chNo;
									
									if (dlg.autoIncrement)
									{
										// With ChannelsPerController 3 and a start of channel 1 on
										// device 1, rows get 1/1, 2/1, 3/1, then device 2 with
										// channel 1 again when DeviceIdUsed is set, or channel 4
										// when it is not.
										if (chNo % dlg.ChannelsPerController == 0)
										{
											if (dlg.DeviceIdUsed)
											{
												chNo = 1;
											}
											else
											{
												chNo++;
											}
											devNo++;
											if (!(protocol is LorvoDex_v1_Ethernet))
											{
												// Non-Ethernet device numbers wrap from 255 back to
												// 1; Ethernet ones keep growing.
												if (devNo > 255) devNo = 1;
											}
										}
										else
										{
											chNo++;
										}
									}
								}
								
								if (dlg.ChangeNetwork)
								{
									channel.NetworkId = dlg.NetworkId;
								}
								
								if (dlg.Rename)
								{
									// The new name is the dialog's SegmentName plus the channel's
									// colour, for example "Arch (Red)".
									channel.Name = dlg.SegmentName + " (" + channel.ColourName + ")";
								}
							}
						}
					}
				}
                RefreshDisplay();
        	}
        }

        /// <summary>
        /// Wired in the designer, alongside the CellValueChanged handler added by Initialise; a
        /// changed Network Id refreshes that cell's list so a typed id not yet in it is kept.
        /// </summary>
        void dataGridView1_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
        	if(e.ColumnIndex == 4)
        	{
        		// force a refresh of the combobox items, so that new networkIds arent lost
        		SetNetworkIdComboBox(e.RowIndex);
        	}
        }

        void ChannelList_Load(object sender, EventArgs e)
        {
            try
            {
                // Matches the grid background to the DotNetBar Office 2007 theme; if the global
                // renderer is another type the cast throws and the default colour stays.
                Office2007ColorTable table = ((Office2007Renderer)GlobalManager.Renderer).ColorTable;
                dataGridView1.BackgroundColor = table.Form.BackColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Responses may come from another thread, so the call is marshalled to the UI thread
        /// through Invoke before the grid is touched.
        /// </summary>
        void ConfigurationValidator_OnValidationComplete(ValidationResponse resp)
        {
            try
            {
            	if (this.InvokeRequired)
            	{
            		this.Invoke( (MethodInvoker) delegate{
            			ConfigurationValidator_OnValidationComplete(resp);
            		});
            		return;
            	}
            	
            	// Since the static event outlives this control, a hidden grid is taken as closed
            	// and the response is dropped.
            	if (!dataGridView1.Visible)
            	{
            		// we were closed
            		return;
            	}

                lock (dataGridView1)
                {
                    validationResults.RemoveAll(x => x.Item == resp.Item);
                    validationResults.Add(resp);

                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        // Rows are matched to the response by reference to the bound Channel; only
                        // the first matching row is updated.
                        if (row.DataBoundItem == resp.Item)
                        {
                            DataGridViewImageCell cell = row.Cells[colValidationIdx] as DataGridViewImageCell;

                            // Error gives a cross, Warn a warning sign and any other code a check
                            // mark; the message becomes the tooltip.
                            if (resp.Response == ValidationResponse.ResponseCode.Error)
                                cell.Value = Resources.cross1;
                                else if (resp.Response == ValidationResponse.ResponseCode.Warn)
                                cell.Value = Resources.warnings;
                            else
                                cell.Value = Resources.check_mark;

                            cell.ToolTipText = resp.Message;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lock (dataGridView1)
                {
                    // A click on the validation column opens the stored responses for that row's
                    // channel; header clicks (RowIndex -1) are skipped, and the view is rebuilt if
                    // the form returns OK.
                    if (e.ColumnIndex == colValidationIdx && e.RowIndex >= 0)
                    {
                        Channel c = dataGridView1.Rows[e.RowIndex].DataBoundItem as Channel;
                        if (c != null)
                        {
                            ValidationResultsForm v = new ValidationResultsForm(validationResults,c);
                            v.StartPosition = FormStartPosition.CenterParent;
                            if (v.ShowDialog() == System.Windows.Forms.DialogResult.OK)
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
    }
}
