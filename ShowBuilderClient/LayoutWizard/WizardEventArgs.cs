/*
 * Event data that carries one wizard navigation outcome to handlers.
 */
using System;

namespace LorvoDex.ShowBuilderClient.LayoutWizard
{
    public class WizardEventArgs : EventArgs
    {
        public enum Result { NEXT = 0, FINISH = 1, CANCEL = 2, PREV=3 };
        /// <summary>
        /// Defaults to NEXT (0) unless a sender assigns it.
        /// </summary>
        public Result result;
    }
}
