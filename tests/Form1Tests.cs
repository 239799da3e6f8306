/*
 * Tests drive Form1 end to end against the real current-user registry. Each test seeds mail
 * profiles and accounts through OutlookProfiles, opens the form, works its controls, and then
 * checks either the controls or the registry values the form wrote. The constructor wipes the
 * Software tree so every test starts from an empty hive. Open keeps one live form per test, and
 * Dispose releases it. MessageShown lets a test get past a modal message box by closing it from a
 * timer while capturing its text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Live_Hotmail_Rename_Tool.Stubs;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Live_Hotmail_Rename_Tool.Tests
{
	// The tests run with HOME pointed at a fresh folder, where Mono keeps HKEY_CURRENT_USER.
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Root is the profiles key the form reads first. OldRoot is the older path it uses only
		/// when Root is absent.
		/// </summary>
		const string Root = OutlookProfiles.Root;
		const string OldRoot = "Software\\Microsoft\\Windows Messaging Subsystem\\Profiles";
		Form1 form;

		public Form1Tests()
		{
			// Passing false makes the delete do nothing when Software does not exist, so the first
			// run in a fresh folder does not throw.
			Registry.CurrentUser.DeleteSubKeyTree("Software", false);
		}

		public void Dispose()
		{
			form?.Dispose();
		}

		static void AddAccount(string root, string profile, string user, string serviceName = "MSN_CON")
		{
			OutlookProfiles.Add(root, profile, user + "@live.example", user + " account", user + " folders", serviceName);
		}

		static void SetDefault(string profile)
		{
			// The form reads DefaultProfile at start to choose the profile it selects first.
			Registry.CurrentUser.CreateSubKey(Root).SetValue("DefaultProfile", profile);
		}

		Form1 Open()
		{
			// The earlier form is disposed first, so a test can reopen and still leave a single
			// instance for Dispose.
			form?.Dispose();
			form = new Form1();
			form.Show();
			return form;
		}

		// Runs the action, closes the modal message box with this caption that it opens, and gives
		// the box's text (null when none opened).
		static string MessageShown(string caption, Action action)
		{
			string shown = null;
			// This timer ticks on the UI thread, so it still fires while the modal box runs its
			// own message loop inside action.
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					// Ticks that come before the box appears return early and keep polling.
					var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
					if (box is null) return;
					timer.Stop();
					// The text is gathered from every private string field of the box and joined
					// by newlines, so callers check it with Contains.
					shown = string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
					box.Close();
				};
				timer.Start();
				// action blocks until the box closes, which is why the timer must already be
				// running.
				action();
			}
			return shown;
		}

		static string User(object address) => ((string)address).Split('@')[0];

		[Fact]
		public void StartListsProfilesAndSelectsTheDefault()
		{
			AddAccount(Root, "home", "ann");
			AddAccount(Root, "work", "bob");
			SetDefault("work");
			Open();
			// Profile order is not assumed, so the names are sorted before comparing.
			Assert.Equal(new[] { "home", "work" }, form.ComboBox1.Items.Cast<string>().OrderBy(p => p));
			Assert.Equal("work", form.ComboBox1.SelectedItem);
			Assert.Equal("bob@live.example", form.ListBox1.SelectedItem);
		}

		[Fact]
		public void PickingAProfileListsOnlyItsConnectorAccounts()
		{
			AddAccount(Root, "home", "ann");
			AddAccount(Root, "work", "bob");
			// carl uses POP3, so only bob and dan should be listed.
			AddAccount(Root, "work", "carl", "POP3");
			AddAccount(Root, "work", "dan");
			SetDefault("home");
			Open().ComboBox1.SelectedItem = "work";
			Assert.Equal(new[] { "bob@live.example", "dan@live.example" }, form.ListBox1.Items.Cast<string>().OrderBy(a => a));
			Assert.Equal(0, form.ListBox1.SelectedIndex);
			Assert.True(form.ListBox1.Enabled && form.TextBox1.Enabled && form.TextBox2.Enabled);
		}

		[Fact]
		public void PickingAnAccountShowsItsNames()
		{
			AddAccount(Root, "home", "ann");
			AddAccount(Root, "home", "bob");
			SetDefault("home");
			Open().ListBox1.SelectedIndex = 1;
			// The user is recovered from the address because list order is not fixed.
			string user = User(form.ListBox1.SelectedItem);
			Assert.Equal(user + " folders", form.TextBox1.Text);
			Assert.Equal(user + " account", form.TextBox2.Text);
			// Loading names into the boxes does not count as an edit, so Update stays off.
			Assert.False(form.Button1.Enabled);
		}

		[Fact]
		public void EditingANameEnablesUpdate()
		{
			AddAccount(Root, "home", "ann");
			AddAccount(Root, "home", "bob");
			SetDefault("home");
			Open().TextBox1.Text = "New folders";
			Assert.True(form.Button1.Enabled);
			// Switching accounts drops the pending edit and disables Update until a name changes
			// again.
			form.ListBox1.SelectedIndex = 1;
			Assert.False(form.Button1.Enabled);
			form.TextBox2.Text = "New account";
			Assert.True(form.Button1.Enabled);
		}

		[Fact]
		public void UpdateWritesBothNames()
		{
			AddAccount(Root, "home", "ann");
			SetDefault("home");
			Open().TextBox1.Text = "New folders";
			// Non-ASCII text checks that the account name is written as UTF-16.
			form.TextBox2.Text = "Neues Büro";
			Assert.Contains("ann@live.example applied successfully", MessageShown("Update Account Settings", form.Button1.PerformClick));
			Assert.False(form.Button1.Enabled);
			var profile = Registry.CurrentUser.OpenSubKey(Root + "\\home");
			// Exactly one profile subkey should hold the new folder name under value 001e3001.
			Assert.Equal(new[] { "New folders" }, profile.GetSubKeyNames().Select(k => profile.OpenSubKey(k).GetValue("001e3001")).OfType<string>());
			var accounts = profile.OpenSubKey("9375CFF0413111d3B88A00104B2A6676");
			// The account name is stored as UTF-16 bytes with a trailing null.
			Assert.Equal(Encoding.Unicode.GetBytes("Neues Büro\0"), accounts.OpenSubKey(accounts.GetSubKeyNames().Single()).GetValue("Account Name"));
		}

		[Fact]
		public void HelpIconShowsTheUsageTip()
		{
			AddAccount(Root, "home", "ann");
			Open();
			string tip = new ComponentResourceManager(typeof(Form1)).GetString("PictureBox1.ToolTip");
			Assert.NotEmpty(tip);
			Assert.Equal(tip, form.ToolTip1.GetToolTip(form.PictureBox1));
			// Clicking the icon shows the tip at once, in the tooltip's own window.
			typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.PictureBox1, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			// The tooltip's windows are found among its private fields, and the tip must show in a
			// visible one.
			var tipWindows = typeof(ToolTip).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.GetValue(form.ToolTip1)).OfType<Control>();
			Assert.Contains(tip, tipWindows.Where(w => w.Visible).Select(w => w.Text));
		}

		[Fact]
		public void NoProfilesShowsTheMessage()
		{
			// With nothing seeded, opening the form is enough to raise the message box.
			Assert.Contains("Sorry, I could not find any profiles.", MessageShown("Mail Profiles", () => Open()));
			Assert.Equal("No Key", form.ComboBox1.Tag);
		}

		[Fact]
		public void OlderProfilesPathIsUsedOnlyWithoutTheWindowsNtPath()
		{
			// Only the old path exists here, so its profile is listed. Once Root exists, the old
			// path's profiles are ignored.
			AddAccount(OldRoot, "legacy", "ann");
			Assert.Equal(new[] { "legacy" }, Open().ComboBox1.Items.Cast<string>());
			AddAccount(Root, "current", "bob");
			Assert.Equal(new[] { "current" }, Open().ComboBox1.Items.Cast<string>());
		}

		[Fact]
		public void ProfileWithoutConnectorAccountsDisablesTheFields()
		{
			AddAccount(Root, "office", "carl", "IMAP");
			SetDefault("office");
			Open();
			Assert.Equal(new[] { "No Outlook Connector accounts", "found in this mail profile." }, form.ListBox1.Items.Cast<string>());
			// With no connector accounts, the two message lines replace the list and all three
			// controls are disabled.
			Assert.False(form.ListBox1.Enabled || form.TextBox1.Enabled || form.TextBox2.Enabled);
		}

		[Fact]
		public void BinaryValuesAreStoredAsUtf16AndReadBack()
		{
			// The form is built but not shown, so its registry helpers can be called directly.
			form = new Form1();
			// SetRegBinary takes a hive-qualified path, while ReadRegBinary and ConvertEID take
			// paths under HKEY_CURRENT_USER.
			form.SetRegBinary("HKEY_CURRENT_USER\\Software\\Test", "Account Name", "Büro");
			Assert.Equal(Encoding.Unicode.GetBytes("Büro\0"), Registry.CurrentUser.OpenSubKey("Software\\Test").GetValue("Account Name"));
			Assert.Equal("Büro", form.ReadRegBinary("Software\\Test", "Account Name"));
			Assert.Null(form.ReadRegBinary("Software\\Test", "Missing"));
			// The expected result drops the first twelve characters and splits the rest at each
			// null.
			Registry.CurrentUser.CreateSubKey("Software\\Test").SetValue("Identity Eid", Encoding.Unicode.GetBytes("0123456789abfirst\0second\0ann@live.example\0"));
			Assert.Equal(new[] { "first", "second", "ann@live.example" }, form.ConvertEID("Software\\Test", "Identity Eid"));
			Assert.Null(form.ConvertEID("Software\\Test", "Missing"));
		}
	}
}
