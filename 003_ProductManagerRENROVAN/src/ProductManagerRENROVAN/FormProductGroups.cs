using System.Drawing;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Opened by Edit Group and Create Group. Product groups are marked "Not functional yet..." in
    /// LocateProductForm, so this form only shows that.
    /// </summary>
    public class FormProductGroups : Form
    {
        public FormProductGroups()
        {
            this.Text = "Product Groups";
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(new Label { Text = "Not functional yet...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
