// Stand-in for the maker's TGMTcontrols library (not served by any registry): DangerButton,
// a DefaultButton whose face is red by default (the reds the designer files give it).
using System.Drawing;

namespace TGMTcontrols
{
    public class DangerButton : DefaultButton
    {
        public DangerButton()
        {
            Active1 = Color.FromArgb(255, 128, 128);
            Active2 = Color.FromArgb(192, 0, 0);
            Inactive1 = Color.FromArgb(255, 192, 192);
            Inactive2 = Color.Red;
        }
    }
}
