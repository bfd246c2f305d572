/*
 * Rebuilds a comma-separated list from the pasted lines on every edit, and publishes it in the
 * output box and in a public static field.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace ProductManagerRENROVAN
{
    public partial class FormDimCsvImport : Form
    {
        public static string strProductIdListCommaSeparated = null;
        public FormDimCsvImport()
        {
            InitializeComponent();
        }

        private void textBoxCsvInput_TextChanged(object sender, EventArgs e)
        {







            using (StringReader stringReader = new StringReader(this.textBoxCsvInput.Text))
            {
                string currentLine = "";
                string resultCsvPart = "";

                while (stringReader.Peek() >= 0)
                {

                    currentLine = stringReader.ReadLine().Trim();

                    // Cuts the first and last character of each line, so the lines "101" and "202"
                    // in quotes give 101,202 once the trailing comma is removed. Lines shorter
                    // than two characters are skipped.
                    if (currentLine.Length >= 2)
                        resultCsvPart = (resultCsvPart + currentLine.Substring(1, currentLine.Length - 2) + ",");
                }

                if (resultCsvPart.Length > 0)
                    resultCsvPart = resultCsvPart.Substring(0, resultCsvPart.Length - 1);

                FormDimCsvImport.strProductIdListCommaSeparated = resultCsvPart;

                this.textBoxCsvOutput.Text = resultCsvPart;
            }

        }
    }
}
