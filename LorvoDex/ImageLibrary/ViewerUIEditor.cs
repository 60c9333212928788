/*
 * A property-grid editor that opens ViewerForm and returns the chosen library name or file path as
 * a string.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Lorvodex.ImageLibrary
{
    /// <summary>
    /// Exposes a ImageLibrary selection dialog for UI editing
    /// </summary>
    public class ViewerUIEditor : UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show a button that opens the dialog through EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The editor service is only checked for presence; the form is shown with its own
            // ShowDialog. On Cancel or without a service, the base implementation returns the
            // value unchanged.
            if (context != null && provider != null)
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                if (service != null)
                {
                    ViewerForm fm = new ViewerForm();
                    // The current value is passed in so that the load button can preselect an
                    // existing file path.
                    fm.SelectedImageName = value?.ToString();
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        return fm.SelectedImageName;
                    }
                }
            }
            return base.EditValue(context, provider, value);
        }
    }
}
