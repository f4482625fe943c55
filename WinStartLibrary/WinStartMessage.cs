using System.Windows.Forms;

namespace WinStartLibrary
{
    /// <summary>The program's message boxes, captioned with its name.</summary>
    public static class WinStartMessage
    {
        public static void ShowError(string text)
        {
            MessageBox.Show(text, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string text)
        {
            MessageBox.Show(text, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfo(string text)
        {
            MessageBox.Show(text, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
