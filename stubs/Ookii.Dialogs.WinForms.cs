// Stand-in for Ookii.Dialogs.WinForms, which is not served here: its VistaOpenFileDialog, handing on to
// Windows Forms' OpenFileDialog.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaOpenFileDialog : IDisposable
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public bool Multiselect { get => dialog.Multiselect; set => dialog.Multiselect = value; }
        public string InitialDirectory { get => dialog.InitialDirectory; set => dialog.InitialDirectory = value; }
        public string DefaultExt { get => dialog.DefaultExt; set => dialog.DefaultExt = value; }
        public string Title { get => dialog.Title; set => dialog.Title = value; }
        public string FileName => dialog.FileName;

        public DialogResult ShowDialog() => dialog.ShowDialog();

        public void Dispose() => dialog.Dispose();
    }
}
