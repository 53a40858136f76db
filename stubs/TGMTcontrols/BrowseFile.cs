// Stand-in for the maker's TGMTcontrols library (not served by any registry): BrowseFile,
// a RoundedTextBox holding a file path whose "..." button opens an OpenFileDialog filtered
// by Pattern (e.g. "Excel Files|*.xls;*.xlsx").
using System;
using System.IO;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class BrowseFile : RoundedTextBox
    {
        private string _pattern = "";

        public BrowseFile()
        {
            Button.Text = "...";
            ShowButton = true;
            OnButtonClick += Browse;
        }

        public string Pattern
        {
            get { return _pattern; }
            set { _pattern = value ?? ""; }
        }

        private void Browse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (_pattern != "")
                {
                    dialog.Filter = _pattern;
                }
                if (File.Exists(Text))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(Text));
                    dialog.FileName = Path.GetFileName(Text);
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Text = dialog.FileName;
                }
            }
        }
    }
}
