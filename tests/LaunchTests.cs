using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using mshtml_automation_demo;
using Xunit;

// Runs under stubs/hosts.sh: its web, mail and sound stand-ins answer, with the account and
// folder it exports.
public class LaunchTests
{
	static readonly string StubDir = Environment.GetEnvironmentVariable("STUB_DIR");
	static readonly string Account = Environment.GetEnvironmentVariable("ADSENSE_ACCOUNT");
	static readonly string Password = Environment.GetEnvironmentVariable("ADSENSE_PASSWORD");
	static readonly string SettingsFile = Application.ExecutablePath + ".Settings";

	static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static void Call(object o, string name)
	{
		// Every handler called this way has the (sender, EventArgs) signature, so two nulls are
		// passed for it.
		o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });
	}

	static void SaveSettings(string password, Action<Settings.MainRow> change)
	{
		// Deleting first means LoadSettings reads no values saved by an earlier test.
		File.Delete(SettingsFile);
		HandleSettings setting = new HandleSettings();
		setting.LoadSettings();
		setting.xRow.FName = Account;
		setting.xRow.PWord = password;
		change(setting.xRow);
		setting.SaveSettings();
	}

	// Starts the program as Main does and runs the check that follows its first fetch.
	static Launch Fetch(string earnings)
	{
		File.WriteAllText(Path.Combine(StubDir, "earnings"), earnings);
		Launch launch = new Launch();
		Call(launch, "Launch_Load");
		Call(launch, "timCheckForUpdatedAmount_Tick");
		return launch;
	}

	static string TrayText(Launch launch)
	{
		return ((NotifyIcon)Field(launch, "nfyLaunch")).Text;
	}

	static frmShowAmount[] AmountWindows()
	{
		return Application.OpenForms.OfType<frmShowAmount>().ToArray();
	}

	static int Mails()
	{
		Thread.Sleep(500);
		return File.ReadAllText(Path.Combine(StubDir, "mail.log")).Split(new[] { "END MESSAGE" }, StringSplitOptions.None).Length - 1;
	}

	// Answers the modal Settings dialog once it shows: types into the fields, then presses a button.
	static void AnswerDialog(Launch launch, string fName, string password, string button)
	{
		// The delegate is set to null first so its own body can refer to it and unsubscribe.
		EventHandler answer = null;
		answer = delegate
		{
			// Idle also fires before the modal dialog appears; the handler waits until it is
			// visible.
			if (!launch.EditSettings.Visible)
			{
				return;
			}
			// Unsubscribing first makes it answer only once, even though the click raises further
			// idle events.
			Application.Idle -= answer;
			((TextBox)Field(launch.EditSettings, "txtFName")).Text = fName;
			((TextBox)Field(launch.EditSettings, "txtPWord")).Text = password;
			((TextBox)Field(launch.EditSettings, "txtGoal1")).Text = "10";
			((CheckBox)Field(launch.EditSettings, "chkPopup1")).Checked = true;
			((Button)Field(launch.EditSettings, button)).PerformClick();
		};
		// It must be hooked before the click, because the click handler doesn't return until the
		// dialog closes.
		Application.Idle += answer;
		Call(launch, "settingsToolStripMenuItem_Click");
	}

	[Fact]
	public void SettingsDialogOkSavesEncryptedAndCancelSavesNothing()
	{
		File.Delete(SettingsFile);
		Launch launch = new Launch();
		Call(launch, "Launch_Load");
		// Set beforehand so the assertion after OK proves that saving settings clears it.
		launch.blGoalPassed[0] = true;
		AnswerDialog(launch, Account, "secret", "btnOK");
		string saved = File.ReadAllText(SettingsFile);
		Assert.Contains(Account, saved);
		Assert.DoesNotContain("secret", saved);
		HandleSettings setting = new HandleSettings();
		setting.LoadSettings();
		Assert.Equal("secret", setting.xRow.PWord);
		// Saving and loading again checks the password stays readable over repeated saves.
		setting.SaveSettings();
		Assert.Equal("secret", setting.xRow.PWord);
		setting.SaveSettings();
		setting.LoadSettings();
		Assert.Equal("secret", setting.xRow.PWord);
		Assert.Equal("10", setting.xRow.Goal1);
		Assert.True(setting.xRow.Popup1);
		Assert.False(launch.blGoalPassed[0]);
		Assert.True(((System.Windows.Forms.Timer)Field(launch, "timCheckForUpdatedAmount")).Enabled);

		// After Cancel the file must be byte for byte the one OK wrote.
		AnswerDialog(launch, "other@example.com", "other", "btnCancel");
		Assert.Equal(saved, File.ReadAllText(SettingsFile));
		launch.Dispose();
	}

	[Fact]
	public void FetchShowsAmountInTray()
	{
		SaveSettings(Password, row => { });
		Launch launch = Fetch("12.34");
		Assert.Equal("$12.34", TrayText(launch));
		Assert.True(((ToolStripMenuItem)Field(launch, "menuShowEarnings")).Available);
		launch.Dispose();
	}

	[Fact]
	public void WrongLoginGivesErrorText()
	{
		SaveSettings("wrong", row => { });
		Launch launch = Fetch("12.34");
		Assert.Equal("Adsense unavailable OR wrong login details supplied", TrayText(launch));
		launch.Dispose();
	}

	[Fact]
	public void OfflineRetriesEvery20Seconds()
	{
		SaveSettings(Password, row => { });
		IWebProxy proxy = WebRequest.DefaultWebProxy;
		// Port 1 on the loopback address refuses connections, so every fetch fails; the finally
		// restores the proxy for the other tests.
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
		Launch launch = new Launch();
		try
		{
			Call(launch, "Launch_Load");
		}
		finally
		{
			WebRequest.DefaultWebProxy = proxy;
		}
		// 20000 ms is the 20-second retry interval after a failed fetch.
		Assert.Equal(20000, ((System.Windows.Forms.Timer)Field(launch, "timUpdateAmount")).Interval);
		launch.Dispose();
	}

	[Fact]
	public void EarningsWindowShowsAmountOnlyAfterFetch()
	{
		SaveSettings(Password, row => { });
		File.WriteAllText(Path.Combine(StubDir, "earnings"), "7.50");
		Launch launch = new Launch();
		Call(launch, "Launch_Load");
		Call(launch, "nfyLaunch_DoubleClick");
		// Before any fetch, double-clicking the tray icon opens no amount window.
		Assert.Empty(AmountWindows());
		Call(launch, "timCheckForUpdatedAmount_Tick");
		Call(launch, "nfyLaunch_DoubleClick");
		Assert.Equal("$7.50", AmountWindows().Single().lblAmount.Text);
		AmountWindows().Single().Close();
		launch.Dispose();
	}

	[Fact]
	public void TakePartPostsToEarningsBoard()
	{
		SaveSettings(Password, row => { row.TakePart = true; row.YourURL = "http://my.example/"; row.YourLinkText = "My site"; });
		Fetch("12.34").Dispose();
		Assert.Contains(Account + "\thttp://my.example/\tMy site\t12.34", File.ReadAllText(Path.Combine(StubDir, "board.log")));
	}

	[Fact]
	public void GoalAlertsOnceUntilAmountDrops()
	{
		string wav = Path.Combine(StubDir, "alert.wav");
		using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
		{
			// This writes a 44-byte RIFF WAVE header (4+4+4+4+4+16+4+4) for mono 8-bit 8000 Hz
			// audio, followed by 8000 data bytes, which is one second of silence.
			w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + 8000); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
			w.Write(Encoding.ASCII.GetBytes("data")); w.Write(8000); w.Write(new byte[8000]);
		}
		string played = Path.Combine(StubDir, "sound.wav");
		File.Delete(played);
		// Goal2 is empty while Email2 is on, so the check below shows an empty goal never counts
		// as passed.
		SaveSettings(Password, row => { row.Goal1 = "10"; row.Sound1 = wav; row.Popup1 = true; row.Email1 = true; row.EmailAlert = "alert@example.com"; row.Goal2 = ""; row.Email2 = true; });
		int mails = Mails();
		Launch launch = Fetch("15");
		Assert.Equal("$15", AmountWindows().Single().lblAmount.Text);
		Assert.Equal(mails + 1, Mails());
		Assert.Contains("To: alert@example.com", File.ReadAllText(Path.Combine(StubDir, "mail.log")));
		Assert.True(new FileInfo(played).Length > 44);
		Assert.False(launch.blGoalPassed[1]);
		AmountWindows().Single().Close();

		// Fetching 15 again must send no mail and open no window.
		Call(launch, "timUpdateAmount_Tick");
		Call(launch, "timCheckForUpdatedAmount_Tick");
		Assert.Equal(mails + 1, Mails());
		Assert.Empty(AmountWindows());

		// Dropping to 5 resets the goal, so climbing back to 15 alerts a second time.
		foreach (string earnings in new[] { "5", "15" })
		{
			File.WriteAllText(Path.Combine(StubDir, "earnings"), earnings);
			Call(launch, "timUpdateAmount_Tick");
			Call(launch, "timCheckForUpdatedAmount_Tick");
		}
		Assert.Equal(mails + 2, Mails());
		AmountWindows().Single().Close();
		launch.Dispose();
	}
}
