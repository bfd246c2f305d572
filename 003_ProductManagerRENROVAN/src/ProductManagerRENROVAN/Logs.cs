/*
 * Appends one line per call to error.log in the application folder, prefixed with the current time
 * to the millisecond, unless the text starts with "%", which is dropped and no time is added.
 */
using System.IO;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    class Logs
    {
        public static void Write(string text)
        {
            StreamWriter objWriter = File.AppendText(AppSettings.ApplicationPath + @"\error.log");
            if (text.StartsWith("%"))
                objWriter.WriteLine(text.Substring(1, text.Length - 1));
            else
                objWriter.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ": " + text);
            objWriter.Close();
        }

    }
}
