using System.Reflection;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Turns double buffering of a control on or off through its protected DoubleBuffered property.
    /// </summary>
    public static class DoubleBuffer
    {
        public static void SetDoubleBuffered(Control control, bool value)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, value, null);
        }
    }
}
