// Stand-in for the maker's TGMTcontrols library (not served by any registry): BrowseDir,
// a RoundedTextBox holding a folder path whose "..." button opens a FolderBrowserDialog; the
// chosen folder is written with a trailing separator, as the callers append names to it.
using System;
using System.IO;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class BrowseDir : RoundedTextBox
    {
        public BrowseDir()
        {
            Button.Text = "...";
            ShowButton = true;
            OnButtonClick += Browse;
        }

        private void Browse(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (Directory.Exists(Text))
                {
                    dialog.SelectedPath = Path.GetFullPath(Text);
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string path = dialog.SelectedPath;
                    if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        path += Path.DirectorySeparatorChar;
                    }
                    Text = path;
                }
            }
        }
    }
}
