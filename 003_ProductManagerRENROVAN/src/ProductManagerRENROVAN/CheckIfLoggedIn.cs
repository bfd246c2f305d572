/*
 * Checks whether the stored session is signed in to the store by fetching the account login page
 * with the shared cookie container and scanning its text. LoadPage writes the page body into the
 * shared FormMain.responseData field, and IsLoggedIn then reads that field line by line, so the
 * load must finish before the scan starts.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Media;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace ProductManagerRENROVAN
{
    class CheckIfLoggedIn
    {
        public static bool IsLoggedIn(bool playSound)
        {
            bool loggedIn = false;

            LoadPage(AppSettings.StoreBaseUrl + "/customer/account/login");

            StringReader reader = new StringReader(FormMain.responseData);
            string str;
            while ((str = reader.ReadLine()) != null)
            {
                // Each line is tested on its own against the HelpLinks.TextLogin pattern, ignoring
                // case, so a match split across two lines is not found; the first matching line
                // ends the scan.
                if (Regex.Match(str, HelpLinks.TextLogin, RegexOptions.IgnoreCase).Success)
                {
                    loggedIn = true;

                    reader.Close();
                    reader.Dispose();

                    // The chime plays only when asked for and a file exists at the checked path;
                    // SoundPlayer.Play does not wait for the sound to finish.
                    if (playSound && File.Exists(Environment.GetEnvironmentVariable(HelpLinks.SystemRoot) + HelpLinks.ChimeSoundPath))
                    {
                        SoundPlayer simpleSound = new SoundPlayer(Environment.GetEnvironmentVariable(HelpLinks.SoundSystemRoot) + HelpLinks.SoundChimePath);
                        simpleSound.Play();
                    }

                    return loggedIn;
                }
            }

            reader.Close();

            // Reached when no line matched, including when the body is empty.
            return loggedIn;
        }

        public static void LoadPage(string pageUrl)
        {
            try
            {
                // Any request or read failure is swallowed; FormMain.responseData is then emptied, so
                // no earlier page counts as signed in.
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(pageUrl);
                // Sharing the session cookie container sends the stored cookies and keeps any the
                // server sets.
                webRequest.CookieContainer = Legacy.SessionCookieContainer;

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                if (webRequest.HaveResponse == true)
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            FormMain.responseData = reader.ReadToEnd();
                        }
                    }
                }
            }

            catch (Exception)
            {
                FormMain.responseData = "";
            }
        }
    }
}
