// A stand-in for Outlook's mail profile store, which Outlook and its Outlook Connector keep in
// HKEY_CURRENT_USER. Outlook is not on this machine, so this program writes the profiles and
// accounts in the layout that Form1 reads, and shows them back as Outlook would read them.
//   add PROFILE ADDRESS ACCOUNT-NAME FOLDER-SET-NAME [SERVICE-NAME]
//   default PROFILE
//   show PROFILE
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace Live_Hotmail_Rename_Tool.Stubs
{
	public static class OutlookProfiles
	{
		public const string Root = "Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles";
		const string Accounts = "9375CFF0413111d3B88A00104B2A6676";

		static int Main(string[] args)
		{
			if (args.Length >= 5 && args[0] == "add")
			{
				Add(Root, args[1], args[2], args[3], args[4], args.Length > 5 ? args[5] : "MSN_CON");
			}
			else if (args.Length == 2 && args[0] == "default")
			{
				// Mono's registry reports key names in lower case, and the window selects the
				// default profile by the name that it lists, so the name is stored that way.
				Registry.CurrentUser.CreateSubKey(Root).SetValue("DefaultProfile", args[1].ToLowerInvariant());
				Console.WriteLine("DefaultProfile: " + Registry.CurrentUser.OpenSubKey(Root).GetValue("DefaultProfile"));
				return 0;
			}
			else if (args.Length != 2 || args[0] != "show")
			{
				Console.Error.WriteLine("usage: add PROFILE ADDRESS ACCOUNT-NAME FOLDER-SET-NAME [SERVICE-NAME] | default PROFILE | show PROFILE");
				return 2;
			}
			Show(args[1]);
			return 0;
		}

		// Adds an account to the profile under root, making the profile if needed.
		public static void Add(string root, string profile, string address, string accountName, string folderSetName, string serviceName)
		{
			var profileKey = Registry.CurrentUser.CreateSubKey(root + "\\" + profile);
			var accountsKey = profileKey.CreateSubKey(Accounts);
			var account = accountsKey.CreateSubKey((accountsKey.SubKeyCount + 1).ToString("D8"));
			byte[] serviceUid = Guid.NewGuid().ToByteArray(), folderSetId = Guid.NewGuid().ToByteArray();
			account.SetValue("Service Name", Text(serviceName), RegistryValueKind.Binary);
			account.SetValue("Account Name", Text(accountName), RegistryValueKind.Binary);
			// A 12-character header, then null-separated fields, the third being the address.
			account.SetValue("Identity Eid", Text(Hex(Guid.NewGuid().ToByteArray()).Substring(0, 12) + "\0\0" + address), RegistryValueKind.Binary);
			account.SetValue("Service UID", serviceUid, RegistryValueKind.Binary);
			profileKey.CreateSubKey(Hex(serviceUid)).SetValue("01023d00", folderSetId, RegistryValueKind.Binary);
			profileKey.CreateSubKey(Hex(folderSetId)).SetValue("001e3001", folderSetName);
		}

		static void Show(string profile)
		{
			var profileKey = Registry.CurrentUser.OpenSubKey(Root + "\\" + profile);
			var accountsKey = profileKey?.OpenSubKey(Accounts);
			if (accountsKey is null)
			{
				Console.WriteLine(profile + ": no accounts");
				return;
			}
			foreach (string name in accountsKey.GetSubKeyNames())
			{
				var account = accountsKey.OpenSubKey(name);
				var folderSetId = (byte[])profileKey.OpenSubKey(Hex((byte[])account.GetValue("Service UID"))).GetValue("01023d00");
				Console.WriteLine(string.Join("\t", Read(account, "Identity Eid").Substring(12).Split('\0')[2], Read(account, "Service Name"),
					"account name: " + Read(account, "Account Name"), "folder set name: " + profileKey.OpenSubKey(Hex(folderSetId)).GetValue("001e3001")));
			}
		}

		// UTF-16LE with a two-byte null terminator.
		static byte[] Text(string value) => Encoding.Unicode.GetBytes(value + "\0");

		static string Read(RegistryKey key, string name) => Encoding.Unicode.GetString((byte[])key.GetValue(name)).TrimEnd('\0');

		static string Hex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("x2")));
	}
}
