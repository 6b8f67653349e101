using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFXHelper
{
    /// <summary>
    /// Centers the message box shown inside its using block over the owner.
    /// A message box is a managed form under Mono: it is moved as soon as it shows.
    /// </summary>
    internal sealed class DialogCenteringService : IDisposable
    {
        private readonly Form owner;

        internal DialogCenteringService(Form owner)
        {
            this.owner = owner;
            Application.Idle += centerDialog;
        }

        private void centerDialog(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
            if (dialog == owner || !dialog.Visible) return;
            Application.Idle -= centerDialog;
            dialog.Location = new Point(owner.Left + (owner.Width - dialog.Width) / 2, owner.Top + (owner.Height - dialog.Height) / 2);
        }

        public void Dispose() => Application.Idle -= centerDialog;
    }
}
