using System;

internal class LicenseChecker
{
    public  static String RegistrationStatus;
    public static void CheckRegistration()
        {
            RegistrationStatus = "no";
            String[] payLoad;

            //check for bypass file and paste into main form if exist
            if (System.IO.File.Exists(CurrentUser.AppPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq") == true)
            {
                if (System.IO.File.ReadAllLines(System.Windows.Forms.Application.StartupPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq")[0] == "BYPASS_KEY_PLACEHOLDER")
                {
                    RegistrationStatus = "yes";
                    CurrentUser.UserName = "";
                    CurrentUser.UserEmail = "";
                    MainForm.FormText = MainForm.AppTitle + "  -  " + MainForm.AppVersion + "  -  Registered";
                }

            }
            else
            {
                payLoad = RegistrationStore.ReadRegistration(); //checks payload for registration credentials
                if (payLoad != null)
                {
                    if (payLoad[2] == "PM-RENROVAN-1")
                    {
                        RegistrationStatus = "yes";
                        CurrentUser.UserName = payLoad[0];
                        CurrentUser.UserEmail = payLoad[1];
                        MainForm.FormText = MainForm.AppTitle + "  -  " + MainForm.AppVersion + MainForm.Beta;
                    }
                    else
                    {
                        RegistrationStatus = "no";
                        CurrentUser.UserName = "Unregistered";
                        CurrentUser.UserEmail = "";
                        MainForm.FormText = MainForm.AppTitle + "  -  " + MainForm.AppVersion + "  -  Demo Mode (250 Product Limit)";
                    }
                } 
                else
                {
                    RegistrationStatus = "no";
                    CurrentUser.UserName = "Unregistered";
                    CurrentUser.UserEmail = "";
                    MainForm.FormText = MainForm.AppTitle + "  -  " + MainForm.AppVersion + "  -  Demo Mode (250 Product Limit)";
                }
            }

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
