using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public partial class FormMain
    {
        // Tags checked in FormSearchTags (set there); reset by buttonSearchTags_Click in Form1.cs after the dialog.
        public static List<string> ProductTagListSelected;
    }
}
