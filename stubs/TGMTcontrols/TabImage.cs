// Stand-in for the maker's TGMTcontrols library (not served by any registry): TabImage, the
// icon of one VerticalTab page (an entry of VerticalTab.Icons, as a form's resources hold it).
using System;
using System.Drawing;

namespace TGMTcontrols
{
    [Serializable]
    public class TabImage
    {
        public Image Image { get; set; }
    }
}
