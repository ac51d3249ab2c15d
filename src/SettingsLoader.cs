/*
 * Reads stored per-user preferences from one preferences node and copies them into static fields
 * of main, where later code reads them instead of reading this object.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace net.norlero
{
	[SourceFile(null)]
	public sealed class SettingsLoader : java.lang.Object
	{
		internal java.util.prefs.Preferences Preferences;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingsLoader()
		{
			Preferences = java.util.prefs.Preferences.userRoot().node("/net/norlero/dropgrabber");
			// A missing key falls back to an empty string, so each of these fields is left holding
			// a string rather than null.
			main.LogicBoxesUserId = Preferences.get("logicboxesauthuserid", "");
			main.LogicBoxesPassword = Preferences.get("logicboxesauthpassword", "");
			main.ContactId = Preferences.get("logicboxescontactid", "");
			main.CustomerId = Preferences.get("logicboxescustomerid", "");
			main.Nameserver1 = Preferences.get("logicboxesns1", "");
			main.Nameserver2 = Preferences.get("logicboxesns2", "");
			main.License = Preferences.get("license", "");
		}
	}
}
