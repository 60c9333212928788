// Stand-in for DevComponents DevComponents.DotNetBar.AdvPropertyGrid (UI library not served by any registry): a PropertyGrid raising PropertyValueChanged with the changed property's name.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class AdvPropertyGrid : PropertyGrid, System.ComponentModel.ISupportInitialize
    {
        public Color GridLinesColor { get; set; }

        public new event PropertyChangedEventHandler PropertyValueChanged;

        public void RefreshProperties()
        {
            Refresh();
        }

        public void RefreshPropertyValues()
        {
            Refresh();
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            PropertyChangedEventHandler handler = PropertyValueChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(e.ChangedItem == null || e.ChangedItem.PropertyDescriptor == null ? null : e.ChangedItem.PropertyDescriptor.Name));
        }

        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
