using System.Windows.Forms;

namespace Just_Pinup.Support
{
    /// <summary>
    /// Shows a folder dialog, owned by a window when one is given.
    /// </summary>
    public static class FolderBrowserLauncher
    {
        public static DialogResult ShowFolderBrowser(FolderBrowserDialog dialog, IWin32Window owner)
        {
            if (owner == null)
            {
                return dialog.ShowDialog();
            }
            return dialog.ShowDialog(owner);
        }
    }
}
