using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProductManagerRENROVAN;

namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
    // enter key will invoke search
    private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
    {

        // perform search if enter key is hit
        if (e.KeyCode == Keys.Return)
        {
            // textBoxSearch is key word reference matches, dont activate hit enter
            if (!textBoxSearch.AcceptsReturn)
            {
                // Enter only triggers a search when the box is single line; a multi line box keeps
                // its newline behaviour.
                btnSearch.PerformClick();
            }

            // kill keyDown event
            e.SuppressKeyPress = true;
        }
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {

        // if no search terms, retutn 
        if (String.IsNullOrEmpty(textBoxSearch.Text))
        {
            return;
        }

        // if searching for sku number/code, return if regex fails in
        if (radioButtonSearchSku.Checked && !Regex.IsMatch(textBoxSearch.Text.Trim(), Core.RENROVANRegex.MatchSkuList, RegexOptions.IgnoreCase))
        {
            MessageBox.Show(I18N.strings.SkuListExpected, ApplicationTitle);
            return;
        }

        // search date criteria
        string searchText = textBoxSearch.Text;
        if (radioButtonSearchOrderDate.Checked)
        {
            // Dates are accepted from 4 to 10 characters, for example "2019" up to "2019-05-31",
            // before the pattern check.
            if (searchText.Length < 4 || searchText.Length > 10)
            {
                MessageBox.Show(I18N.strings.DateFormatExpected, ApplicationTitle);
                return;
            }
            if (!Regex.Match(searchText, Core.RENROVANRegex.MatchOrderDate, RegexOptions.None).Success)
            {
                MessageBox.Show(I18N.strings.DateFormatYYYYMMDD, ApplicationTitle);
                return;
            }
        }

        // search key words
        textBoxSearchTextSave = searchText;
        searchText = searchText.Trim();
        // A plus sign in the terms forces AND mode.
        if (searchText.Contains('+'))
        {
            // if search term contains plus (+) then AND search must be used
            radioButtonSearchAnd.Checked = true;
        }

        listViewProducts.BeginUpdate();
        listViewProducts.Items.Clear();
        listViewProducts.Refresh();
        listViewProducts.CheckBoxes = false;
        // A blank row and a searching message act as a placeholder until the results replace them.
        listViewProducts.Items.Add(String.Empty);
        listViewProducts.Items.Add(I18N.strings.Searching);
        listViewProducts.EndUpdate();

        // verify if datagridview has missing columns
        UpdateProductData.UpdateProductDataGridView();

        // if the radio buttons for search order number or date are checked and product data is missing, they will return false
        // and prevent further errors later when we select records to display
        if (radioButtonSearchOrderDate.Checked || radioButtonSearchOrderNumber.Checked)
        {
            // Order date and order number searches need complete product data. When the check is
            // enabled, the search stops and the typed terms are put back.
            if (GetAnyMissingProductData() == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA)
            {
                if (checkBoxEnableProductDataCheck.Checked)
                {
                    listViewProducts.Items.Clear();
                    MessageBox.Show(I18N.strings.MsgProductDataNotComplete, ApplicationTitle);

                    // retain original search terms so as not to confuse user
                    textBoxSearch.Clear();
                    textBoxSearch.Text = textBoxSearchTextSave;
                    return;
                }
            }
            else
            {
                textBoxSearch.Text = textBoxSearchTextSave;
            }
        }

        groupBoxSearch.Enabled = false;

        if (radioButtonSearchProductData.Checked)
        {
            // Product data searches run through their own path and return before the keyword
            // pattern is built or the list is refreshed here.
            SearchProductData.searchKeyWord(searchText.Trim());
            groupBoxSearch.Enabled = true;
            return;
        }
        else
        {
            string searchPattern;

            List<string> keyWordsList = new List<string>();
            List<string> autoOriginFormat = new List<string>();

            string[] searchTermParts = searchText.Trim().Split(' ');

            int arraySize = searchTermParts.Length;

            // A single word or an exact match search is escaped as one literal phrase.
            if (searchTermParts.Length == 1 || radioButtonSearchExactMatch.Checked)
            {
                searchText = searchText.Trim();
                searchPattern = Regex.Escape(searchText.ToLower());
            }
            else
            {
                bool originFormat = false;

                for (int i = 0; i < searchTermParts.Length; i++)
                {
                    // The first auto origin marker is not a keyword. Every word after it goes to
                    // autoOriginFormat, and arraySize drops by one for the marker.
                    if (searchTermParts[i] == Helpers.Cached.RENROVANAutoOriginFormat && !originFormat)
                    {
                        arraySize--;
                        originFormat = true;
                    }
                    else if (originFormat)
                    {
                        autoOriginFormat.Add(searchTermParts[i]);
                    }
                    else
                    {
                        keyWordsList.Add(searchTermParts[i]);
                    }
                }

                string[] keyWords = new string[arraySize];


                for (int i = 0; i < keyWordsList.Count; i++)
                {
                    if (checkBoxSingleCharMode.Checked)
                    {
                        // In single character mode a one letter word is padded with spaces so it
                        // only matches as a whole word. The last word gets only a leading space.
                        if (keyWordsList[i].Length == 1)
                        {
                            if (i < keyWordsList.Count - 1)
                            {
                                keyWords[i] = " " + keyWordsList[i] + " ";
                            }
                            else
                            {
                                keyWords[i] = " " + keyWordsList[i];
                            }
                        }
                        else
                        {
                            keyWords[i] = keyWordsList[i];
                        }
                    }
                    else
                    {
                        keyWords[i] = keyWordsList[i];
                    }
                }

                // convert search term to Regex search pattern because 'keywords' are in the table as one long correctly spaced phrase
                searchPattern = "";
                for (int i = 0; i < keyWordsList.Count; i++)
                {
                    // Words matching the character pattern get a leading space so they match at
                    // the start of a word in the spaced keyword text.
                    if (Regex.Match(keyWords[i], Core.RENROVANRegex.MatchSkuList, RegexOptions.IgnoreCase).Success)
                    {
                        keyWords[i] = " " + keyWords[i];
                    }
                    // Regex metacharacters are escaped by hand and each word is closed with ")".
                    // Each unescaped ")" between words then becomes one space, for example "a
                    // b" becomes " a b" once the trailing ")" is removed.
                    searchPattern += keyWords[i].Replace("(", @"\(").Replace(")", @"\)").Replace("*", @"\*").Replace(".", @"\.").Replace("+", @"\+").Replace("^", @"\^").Replace("[", @"\[").Replace("]", @"\]").Replace("|", @"\|").Replace(I18N.strings.RegexSpecialChar, I18N.strings.RegexSpecialCharEscaped).Replace("$", @"\$").Replace("{", @"\{").Replace("}", @"\}") + ")";
                }

                searchPattern = Regex.Replace(searchPattern, @" ?(?<!\\)\)(?!$) ?", " ");
                searchPattern = Regex.Replace(searchPattern, @"\)$", "");
            }

            Search(searchPattern, autoOriginFormat);
        }

        textBoxSearch.Focus();
        textBoxSearch.SelectAll();

        UpdateListView();

    }


}
