namespace LorvoDex.Wave
{
partial class WavePanel
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem tsmHigh;
    private System.Windows.Forms.ToolStripMenuItem tsmMedium;
    private System.Windows.Forms.ToolStripMenuItem tsmLow;
    private System.Windows.Forms.ToolStripMenuItem tsmVolume;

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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmHigh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHigh,
            this.tsmMedium,
            this.tsmLow,
            this.tsmVolume});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 100);
            // 
            // tsmHigh
            // 
            this.tsmHigh.Name = "tsmHigh";
            this.tsmHigh.Size = new System.Drawing.Size(204, 24);
            this.tsmHigh.Text = "High Frequency";
            this.tsmHigh.Click += new System.EventHandler(this.menu_Click);
            // 
            // tsmMedium
            // 
            this.tsmMedium.Name = "tsmMedium";
            this.tsmMedium.Size = new System.Drawing.Size(204, 24);
            this.tsmMedium.Text = "Medium Frequency";
            this.tsmMedium.Click += new System.EventHandler(this.menu_Click);
            // 
            // tsmLow
            // 
            this.tsmLow.Name = "tsmLow";
            this.tsmLow.Size = new System.Drawing.Size(204, 24);
            this.tsmLow.Text = "Low Frequency";
            this.tsmLow.Click += new System.EventHandler(this.menu_Click);
            // 
            // tsmVolume
            // 
            this.tsmVolume.Name = "tsmVolume";
            this.tsmVolume.Size = new System.Drawing.Size(204, 24);
            this.tsmVolume.Text = "Volume";
            this.tsmVolume.Click += new System.EventHandler(this.menu_Click);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

}
}
