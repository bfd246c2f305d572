/*
 * Decides whether the program runs registered or in demo mode, and sets the shared status string,
 * the user name and email, the window title text and the IsRegistered flag. An override file, if
 * present, decides the outcome; otherwise the fields returned by LicenseReader are checked against
 * a product code.
 */
using System.IO;
using System.Windows.Forms;


internal class RegistrationCheck
{
	public static string RegistrationStatus;
	public static void CheckRegistration()
	{
		RegistrationStatus = "no";
		if (File.Exists(AppGlobals.AppPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq"))
		{
			// Only the first line is compared; on a mismatch the status stays "no" and the user
			// fields and title are left as they were.
			if (File.ReadAllLines(Application.StartupPath + "\\sCf9Xv89y#dbKt&d2Wpo3sPq")[0] == "REGISTRATION_OVERRIDE_KEY")
			{
				RegistrationStatus = "yes";
				AppGlobals.UserName = "";
				AppGlobals.UserEmail = "";
				AppInfo.FormText = AppInfo.AppTitle + "  -  " + AppInfo.AppVersion + "  -  Registered";
			}
		}
		else
		{
			// Judging by the use below, the fields are name, email and product code, in that
			// order.
			string[] b = LicenseReader.ReadLicense();
			if (b != null)
			{
				if (b[2] == "PM-RENROVAN-1")
				{
					RegistrationStatus = "yes";
					AppGlobals.UserName = b[0];
					AppGlobals.UserEmail = b[1];
					AppInfo.FormText = AppInfo.AppTitle + "  -  " + AppInfo.AppVersion + AppInfo.Beta;
				}
				else
				{
					RegistrationStatus = "no";
					AppGlobals.UserName = "Unregistered";
					AppGlobals.UserEmail = "";
					AppInfo.FormText = AppInfo.AppTitle + "  -  " + AppInfo.AppVersion + "  -  Demo Mode (250 Product Limit)";
				}
			}
			else
			{
				RegistrationStatus = "no";
				AppGlobals.UserName = "Unregistered";
				AppGlobals.UserEmail = "";
				AppInfo.FormText = AppInfo.AppTitle + "  -  " + AppInfo.AppVersion + "  -  Demo Mode (250 Product Limit)";
			}
		}
		// The flag is derived from the string last, so every branch above feeds it.
		string c = RegistrationStatus;
		if (c == "no")
		{
			AppGlobals.IsRegistered = false;
		}
		else if (c == "yes")
		{
			AppGlobals.IsRegistered = true;
		}
	}
	public RegistrationCheck()
	{
	}
}
