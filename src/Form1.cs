/*
 * Reads Outlook mail profiles from the current user's registry and lets the user rename the folder
 * set name and account name of each account whose service name is MSN_CON. Loading the form fills
 * ComboBox1 through Profiles. Choosing a profile makes ComboBox1_SelectedIndexChanged list that
 * profile's matching accounts in ListBox1, and selecting an account makes LookupFolderNames follow
 * registry links to fill both text boxes. The registry paths found along the way are kept in the
 * Tag of ComboBox1 and of each text box, and Button1_Click writes the edited texts back to those
 * paths.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Live_Hotmail_Rename_Tool
{

	public partial class Form1 : global::System.Windows.Forms.Form
	{
		[DebuggerNonUserCode()]
		public Form1()
		{
			// The handler is attached before the controls are built, but Load fires only later,
			// when the form is first shown.
			Load += Form1_Load;
			this.InitializeComponent();
		}
		private void Profiles(ComboBox cBox)
		{
			bool SP2 = true;
			Microsoft.Win32.RegistryKey profile = Microsoft.Win32.Registry.CurrentUser;
			cBox.Items.Clear();
			try
			{
				// SP2 ends true only if the Windows NT profiles key can be opened, and it decides
				// which of the two roots is read below.
				SP2 = false;
				var profilesKey = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles");
				if (profilesKey is not null)
				{
					SP2 = true;
					profilesKey.Close();
				}
			}
			finally
			{
				My.MyProject.Computer.Registry.CurrentUser.Close();
			}
			try
			{
				// The chosen root is kept in cBox.Tag, and the selection handlers prefix it to
				// every profile path.
				if (SP2 == true)
				{
					profile = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles", false);
					cBox.Tag = "Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles";
				}
				else
				{
					profile = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows Messaging Subsystem\\Profiles", false);
					cBox.Tag = "Software\\Microsoft\\Windows Messaging Subsystem\\Profiles";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProfilesError();
				ProjectData.ClearProjectError();
			}
			try
			{
				// If the root could not be opened, profile is null here, so this call throws and
				// the catch reports that no profiles were found.
				var profiles = profile.GetSubKeyNames();
				if (profile.SubKeyCount == 0)
				{
					ProfilesError();
				}
				else
				{
					var loopTo = profile.SubKeyCount - 1;
					for (int i = 0; i <= loopTo; i++)
						cBox.Items.Add(profiles[i]);
					// Setting SelectedItem to the profile named by DefaultProfile raises
					// SelectedIndexChanged, which loads that profile's accounts.
					string defaultProfile = Conversions.ToString(profile.GetValue("DefaultProfile"));
					cBox.SelectedItem = defaultProfile;
					cBox.Enabled = true;
				}
				profile.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProfilesError();
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs for a missing root, a root with no subkeys, or any exception while listing them.
		/// </summary>
		private void ProfilesError()
		{
			Interaction.MsgBox("Sorry, I could not find any profiles." + Constants.vbCrLf + "Please configure Microsoft Office Outlook first.", MsgBoxStyle.Information, "Mail Profiles");
			// The box is a drop-down list, which shows only its items, so the notice is added as one.
			ComboBox1.SelectedIndex = ComboBox1.Items.Add("No profiles detected");
			// Setting SelectedIndex above has already run the selection handler, which built its
			// path from the earlier Tag, so this Tag only affects later lookups.
			ComboBox1.Tag = "No Key";
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			Profiles(ComboBox1);
		}

		private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{

			// Clearing the text boxes raises TextChanged, which enables Button1, so the button is
			// disabled after the clearing.
			TextBox1.Text = "";
			TextBox1.Tag = "";
			TextBox2.Text = "";
			TextBox2.Tag = "";
			Button1.Enabled = false;
			string[] accounts;

			string baseKey = ComboBox1.Tag + "\\" + ComboBox1.Text + "\\";
			string baseMailCom = baseKey + "9375CFF0413111d3B88A00104B2A6676\\";
			var accountsKey = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey(baseMailCom);
			var accountList = ListBox1;
			accountList.Items.Clear();
			// A missing accounts key gives an empty array, so the loop body never runs with
			// accountsKey null.
			accounts = accountsKey is null ? new string[0] : accountsKey.GetSubKeyNames();
			foreach (string key in accounts)
			{
				var accountKey = accountsKey.OpenSubKey(key);
				string serviceName = Conversions.ToString(ReadRegBinary(baseMailCom + key, "Service Name"));
				// The comparison is binary, so case matters, and a null from ReadRegBinary
				// compares as empty and does not match.
				if (Operators.CompareString(serviceName, "MSN_CON", false) == 0)
				{
					var identityEid = (string[])ConvertEID(baseMailCom + key, "Identity Eid");
					// The third NUL-separated field from ConvertEID is listed, and
					// LookupFolderNames later finds the account by comparing that same field.
					accountList.Items.Add(identityEid[2]);
				}
				accountKey.Close();
			}
			accountsKey?.Close();

			if (accountList.Items.Count > 0)
			{
				// Moving the selection from -1 to 0 raises ListBox1_SelectedIndexChanged, which
				// fills the text boxes for the first account.
				accountList.SelectedIndex = 0;
				accountList.Enabled = true;
				TextBox1.Enabled = true;
				TextBox2.Enabled = true;
			}
			else
			{
				// These two lines are only a notice, and with nothing selected no lookup runs.
				accountList.Items.Add("No Outlook Connector accounts");
				accountList.Items.Add("found in this mail profile.");
				accountList.Enabled = false;
				TextBox1.Enabled = false;
				TextBox2.Enabled = false;
			}
		}

		/// <summary>
		/// Stores text as NUL-terminated UTF-16LE binary: the appended space reserves the last code
		/// unit, which is then zeroed. For "ab", "ab " gives 61 00 62 00 20 00, n is 6, and the
		/// stored bytes are 61 00 62 00 00 00.
		/// </summary>
		public void SetRegBinary(string registrylocation, string keyname, string stringvalue)
		{
			stringvalue += " ";
			var utf8 = new System.Text.UTF8Encoding();
			int n;
			var binvalue = utf8.GetBytes(stringvalue);
			// The UTF-8 bytes are decoded with the encoding that made them and stored as UTF-16.
			binvalue = System.Text.Encoding.Convert(utf8, System.Text.Encoding.Unicode, binvalue);
			n = binvalue.GetLength(0);
			binvalue[n - 1] = Conversions.ToByte("00");
			binvalue[n - 2] = Conversions.ToByte("00");
			My.MyProject.Computer.Registry.SetValue(registrylocation, keyname, binvalue, Microsoft.Win32.RegistryValueKind.Binary);

		}

		/// <summary>
		/// Returns the stored text, or null when the key or value is missing, because a missing
		/// value returns the default false, whose cast to byte[] throws and is caught. For 61 00 62
		/// 00 00 00, UTF-8 gives 61 62 00 and the result is "ab".
		/// </summary>
		public object ReadRegBinary(string registrylocation, string keyname)
		{
			byte[] binvalue;
			string stringvalue = null;
			try
			{
				// After converting UTF-16 to UTF-8, the last byte left is the stored terminator
				// and is dropped next.
				binvalue = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, (byte[])My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\" + registrylocation, keyname, false));
				Array.Resize(ref binvalue, binvalue.Length - 1);
				stringvalue = System.Text.Encoding.UTF8.GetString(binvalue);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return stringvalue;
		}

		/// <summary>
		/// Splits a binary value into NUL-separated ASCII fields and returns the string[], or null
		/// if any step throws. Each two-byte UTF-16 unit becomes one ASCII byte before trimming.
		/// </summary>
		public object ConvertEID(string registrylocation, string keyname)
		{
			object result;
			byte[] binvalue = null;
			string stringvalue = null;
			char[] separator;
			string[] response;
			try
			{
				binvalue = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.ASCII, (byte[])My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\" + registrylocation, keyname, false));
				Array.Resize(ref binvalue, binvalue.Length - 1);
				// Clearing, reversing, shortening and reversing back removes the first 12 bytes:
				// 40 converted bytes become 39 after the resize above and 27 here.
				Array.Clear(binvalue, 0, 12);
				Array.Reverse(binvalue);
				Array.Resize(ref binvalue, binvalue.Length - 12);
				Array.Reverse(binvalue);
				stringvalue = System.Text.Encoding.ASCII.GetString(binvalue);
				separator = new char[] { '\0' };
				response = stringvalue.Split(separator);
				result = response;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Button1.Enabled = false;
			// The handlers are detached while LookupFolderNames fills the boxes, so loading values
			// does not enable Button1, and only edits after reattaching do.
			TextBox1.TextChanged -= AccountDetails_Changed;
			TextBox2.TextChanged -= AccountDetails_Changed;
			if (ListBox1.SelectedItem is not null) LookupFolderNames();

			TextBox1.TextChanged += AccountDetails_Changed;
			TextBox2.TextChanged += AccountDetails_Changed;
		}

		/// <summary>
		/// Rescans the accounts for the one whose third identity field equals the selected item; if
		/// several match, the last one sets TextBox2.
		/// </summary>
		private void LookupFolderNames()
		{
			string[] accounts;
			string accountKeyLocation;
			string baseKey = ComboBox1.Tag + "\\" + ComboBox1.Text + "\\";
			string folderKeyLocation;
			string baseMailCom = baseKey + "9375CFF0413111d3B88A00104B2A6676\\";
			var accountsKey = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey(baseMailCom);
			accountKeyLocation = null;
			var accountList = ListBox1;
			accounts = accountsKey.GetSubKeyNames();
			foreach (string key in accounts)
			{
				var accountKey = accountsKey.OpenSubKey(key);
				string serviceName = Conversions.ToString(ReadRegBinary(baseMailCom + key, "Service Name"));
				if (Operators.CompareString(serviceName, "MSN_CON", false) == 0)
				{
					var identityEid = (string[])ConvertEID(baseMailCom + key, "Identity Eid");
					if (Operators.ConditionalCompareObjectEqual(identityEid[2], accountList.SelectedItem, false))
					{
						accountKeyLocation = baseMailCom + key;
						string remoteMailbox = Conversions.ToString(ReadRegBinary(baseMailCom + key, "Account Name"));
						TextBox2.Text = remoteMailbox;
						TextBox2.Tag = accountKeyLocation;
					}
				}
				accountKey.Close();
			}
			accountsKey.Close();

			// The account's Service UID bytes, written as lowercase hex without dashes, name
			// another subkey of the profile, so bytes AB 01 give ab01.
			byte[] binaryId = (byte[])My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\" + accountKeyLocation, "Service UID", false);
			string serviceUIDnum = BitConverter.ToString(binaryId).Replace("-", "").ToLower();

			folderKeyLocation = baseKey + serviceUIDnum + "\\";

			// That subkey's 01023d00 value is turned into a name the same way, and the resulting
			// key's 001e3001 string is the folder set name.
			binaryId = (byte[])My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\" + folderKeyLocation, "01023d00", false);
			serviceUIDnum = BitConverter.ToString(binaryId).Replace("-", "").ToLower();

			string locationKeyLocation = baseKey + serviceUIDnum + "\\";
			string folderName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\" + locationKeyLocation, "001e3001", false));
			TextBox1.Text = folderName;
			TextBox1.Tag = locationKeyLocation;
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder name is written as a string value and the account name in the binary
				// format ReadRegBinary reads; if the second write throws, the first stays in
				// place.
				My.MyProject.Computer.Registry.SetValue("HKEY_CURRENT_USER\\" + TextBox1.Tag, "001e3001", TextBox1.Text);
				SetRegBinary("HKEY_CURRENT_USER\\" + TextBox2.Tag, "Account Name", TextBox2.Text);
				Button1.Enabled = false;
				MessageBox.Show("Outlook Connector settings for the address " + ListBox1.SelectedItem + " applied successfully.", "Update Account Settings", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MessageBox.Show("There was an error updating your new settings. Please submit a bug via feedback@mailtools.example", "Update Account Settings", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				ProjectData.ClearProjectError();
			}
		}

		private void AccountDetails_Changed(object sender, EventArgs e)
		{
			// Any text change enables saving; the selection handlers disable the button again
			// after they clear or fill the boxes.
			Button1.Enabled = true;
		}

		private void LinkLabel1_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.mailtools.example");
		}

		private void PictureBox1_ShowTip(object sender, EventArgs e)
		{
			// Serves both MouseEnter and MouseClick, showing the same resource text that
			// InitializeComponent gives the tooltip.
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			ToolTip1.Show(resources.GetString("PictureBox1.ToolTip"), PictureBox1);
		}

		private void PictureBox1_MouseLeave(object sender, EventArgs e)
		{
			// The tooltip is hidden on leave only when the OS major version is 5 or lower, and
			// later versions take no action here.
			int majorVer = Environment.OSVersion.Version.Major;
			if (majorVer > 5)
			{
			}
			else
			{
				ToolTip1.Hide(PictureBox1);
			}
		}
	}
}
