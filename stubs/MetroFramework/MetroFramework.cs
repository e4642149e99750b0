// Stand-in for the MetroFramework UI library (MetroModernUI), which can't be had here:
// a plain Form and Button with only the members that Form2 and Form3 use.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Blue }

    public enum MetroThemeStyle { Dark }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroTile : Button
    {
        public Control ActiveControl { get; set; }
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}
