// Replacement for Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog (Windows API Code Pack), which no
// registry serves. Only the members that Report's fMainDialog_Open calls, for folder picking: the choice is
// handed on to Windows Forms' FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok = 1,
        Cancel = 2
    }

    public class CommonOpenFileDialog : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public string Title { get; set; } = "";
        public bool IsFolderPicker { get; set; }
        public string InitialDirectory { get; set; } = "";
        public string DefaultFileName { get; set; } = "";
        public string FileName { get; private set; } = "";

        public CommonFileDialogResult ShowDialog()
        {
            _dialog.Description = Title;
            _dialog.SelectedPath = DefaultFileName != "" ? DefaultFileName : InitialDirectory;
            if (_dialog.ShowDialog() == DialogResult.OK)
            {
                FileName = _dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
            return CommonFileDialogResult.Cancel;
        }

        public void Dispose()
        {
            _dialog.Dispose();
        }
    }
}
