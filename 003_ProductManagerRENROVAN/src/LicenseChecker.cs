/*
 * Decides whether the application runs registered or in demo mode and publishes the result through
 * shared static fields. It first checks the application folder for a fixed-named file whose first
 * line must match a set key. If that file is absent, it reads stored registration data, expecting
 * name, email and product code at indexes 0 to 2. Each outcome sets the user name, email and
 * main-form title text. A final switch then copies the "yes"/"no" status into
 * CurrentUser.IsRegistered.
 */
using System;
using ProductManagerRENROVAN;

internal class LicenseChecker
{
    /// <summary>
    /// Holds "yes" or "no" after each call, read again by the closing switch.
    /// </summary>
    public  static String RegistrationStatus;
    public static void CheckRegistration()
        {
            // Reset first so a present file with a non-matching key ends as unregistered.
            RegistrationStatus = "no";
            String[] payLoad;

            //check for bypass file and paste into main form if exist
            if (System.IO.File.Exists(AppSettings.ApplicationPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq") == true)
            {
                // On a key mismatch, the name, email and title are left unchanged and stored
                // registration is not read. An empty file makes index 0 throw.
                if (System.IO.File.ReadAllLines(AppSettings.ApplicationPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq")[0] == "BYPASS_KEY_PLACEHOLDER")
                {
                    RegistrationStatus = "yes";
                    Legacy.UserName = "";
                    Legacy.UserEmail = "";
                    FormMain.FormText = FormMain.ApplicationTitle + "  -  " + FormMain.ApplicationVersion + "  -  Registered";
                }

            }
            else
            {
                payLoad = RegistrationStore.ReadRegistration(); //checks payload for registration credentials
                if (payLoad != null)
                {
                    // Needs at least three entries; the third must equal this product code.
                    if (payLoad[2] == "PM-RENROVAN-1")
                    {
                        RegistrationStatus = "yes";
                        Legacy.UserName = payLoad[0];
                        Legacy.UserEmail = payLoad[1];
                        FormMain.FormText = FormMain.ApplicationTitle + "  -  " + FormMain.ApplicationVersion + FormMain.Beta;
                    }
                    else
                    {
                        RegistrationStatus = "no";
                        Legacy.UserName = "Unregistered";
                        Legacy.UserEmail = "";
                        FormMain.FormText = FormMain.ApplicationTitle + "  -  " + FormMain.ApplicationVersion + "  -  Demo Mode (250 Product Limit)";
                    }
                } 
                else
                {
                    RegistrationStatus = "no";
                    Legacy.UserName = "Unregistered";
                    Legacy.UserEmail = "";
                    FormMain.FormText = FormMain.ApplicationTitle + "  -  " + FormMain.ApplicationVersion + "  -  Demo Mode (250 Product Limit)";
                }
            }

            // Only "yes" and "no" are ever assigned above, so one of these cases always runs.
            switch (RegistrationStatus)
            {
                case "yes":
                    {
                        CurrentUser.IsRegistered = true;
                        break;
                    }
                case "no":
                    {
                        CurrentUser.IsRegistered = false;
                        break;
                    }
            }
        }
}
