/*
 * Holds the program's shared state in static fields and starts the UI. The static constructor
 * builds the registration endpoint from a base address and seeds defaults. SettingsLoader later
 * overwrites the credential, contact, customer, nameserver and license fields from stored
 * preferences. StartApplication sets the look and feel, loads settings and then constructs
 * MainWindow, so the settings are filled in before the window is built.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using javax.swing;

namespace net.norlero
{
	[SourceFile(null)]
	public class main : java.lang.Object
	{
		public static string RegisterDomainUrl;

		public static string LogicBoxesUserId;

		public static string LogicBoxesPassword;

		public static Calendar startTime;

		public static Calendar endTime;

		public static string CustomerId;

		public static string ContactId;

		public static string Nameserver1;

		public static string Nameserver2;

		public static bool hasEndTimeError;

		public static string Version;

		public static bool isLicenseValid;

		public static string License;

		public static string LicenseErrorMessage;

		public static string EndTimeErrorMessage;

		public static string EndTimeErrorTitle;

		private static string ApiBaseUrl;

		static main()
		{
			main.ApiBaseUrl = "https://httpapi.com";
			// Concatenated once at type initialization, so a later change to ApiBaseUrl does not
			// change this value.
			main.RegisterDomainUrl = main.ApiBaseUrl + "/api/domains/register.json";
			// Both calendars start at the current time. getInstance returns a separate object per
			// call, so editing one does not affect the other.
			main.startTime = Calendar.getInstance();
			main.endTime = Calendar.getInstance();
			main.hasEndTimeError = false;
			main.Version = "1";
			main.isLicenseValid = false;
			main.License = "";
			main.LicenseErrorMessage = "License code is invalid\nPlease enter a valid license key,\nassociated for your LogicBoxes User ID";
			main.EndTimeErrorMessage = "The End time is not set correctly";
			main.EndTimeErrorTitle = "End Time error";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StartApplication(string[] args)
		{
			try
			{
				// This look and feel may be unavailable outside Windows. The failure is only
				// printed, and the default look and feel stays in place.
				UIManager.setLookAndFeel("com.sun.java.swing.plaf.windows.WindowsLookAndFeel");
			}
			catch (System.Exception x)
			{
				// MapException returns null when the .NET exception does not map to
				// java.lang.Exception, and the bare throw then rethrows it unchanged.
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			SettingsLoader settings = new SettingsLoader();
			new MainWindow(settings).setVisible(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public main()
		{
		}
	}
}
