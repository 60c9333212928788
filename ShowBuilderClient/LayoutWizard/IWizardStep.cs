/*
 * Defines a wizard step contract that reports completion by raising an event with WizardEventArgs.
 */
using System;
using System.Windows.Forms;

namespace LorvoDex.ShowBuilderClient.LayoutWizard
{
    public interface IWizardStep
    {
        event EventHandler<WizardEventArgs> Complete;
    }
}
