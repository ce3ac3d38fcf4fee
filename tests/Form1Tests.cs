/*
 * Drives the main window end to end through Ui, setting private controls and calling handlers by
 * reflection on a fresh form whose shared static settings Ui.Start resets. A trace runs on the
 * form's worker thread t, so results are read only after that thread ends and pending window
 * messages are pumped. The host names lab-target and lab-void must resolve on the test machine.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinTrace;
using Xunit;

public class Form1Tests
{
	static string Trace(Form1 form, string host)
	{
		Ui.Get<ComboBox>(form, "comboBox_HostName").Text = host;
		Ui.Call(form, "button_Trace_Click");
		// Pumps messages while polling, and fails the test if t is still alive after 30 seconds.
		Ui.Wait(() => !Ui.Get<Thread>(form, "t").IsAlive, 30);
		Application.DoEvents();
		return Ui.Get<TextBox>(form, "textBox_Out").Text;
	}

	[Fact]
	public void StartShowsTheMainWindowWithItsIcon()
	{
		using (Form1 form = Ui.Start())
		{
			Assert.True(form.Visible);
			Assert.Equal("WinTrace", form.Text);
			Assert.Equal(16, form.Icon.Width);
		}
	}

	[Fact]
	public void AboutShowsTheVersion()
	{
		using (Form1 form = Ui.Start())
		{
			string text = null;
			// The About handler blocks in a modal dialog, so Modal reads the label and clicks OK
			// from a timer on this thread.
			Ui.Modal(f => f is About, f =>
			{
				text = Ui.Get<Label>(f, "label_Version").Text;
				Ui.Click(f, "OK");
			}, () => Ui.Call(form, "button_About_Click"));
			// Exactly four digits must follow 1.3, as in "WinTrace 1.3.1234".
			Assert.Matches(@"^WinTrace 1\.3\.\d{4}$", text);
		}
	}

	[Fact]
	public void TraceListsEachHopToTheTarget()
	{
		string countries = Path.Combine(Application.StartupPath, "ip-to-country.txt");
		using (Form1 form = Ui.Start())
		try
		{
			// The country file is copied to the start folder so the output can name each network,
			// and finally deletes it even when an assertion fails.
			File.Copy(OptionsTests.CreateCountries(form, OptionsTests.LabCsv), countries, true);
			string output = Trace(form, "lab-target");
			Assert.Contains("Trace : lab-target    [ 198.51.100.2 ]", output);
			Assert.Matches(@"\r\nlocal ->   IP= 192\.0\.2\.2 +\S+ +Lab Source Net\r\n", output);
			Assert.Matches(@"\r\nTTL= 1 +IP= 192\.0\.2\.1 +\d+ ms  lab-router +Lab Source Net\r\n", output);
			Assert.Matches(@"\r\nTTL= 2 +IP= 198\.51\.100\.2 +\d+ ms  lab-target +Lab Target Net\r\n", output);
			Assert.EndsWith("\r\nNormal end of trace\r\n", output);
			// The traced host becomes the first entry of the drop-down.
			Assert.Equal("lab-target", Ui.Get<ComboBox>(form, "comboBox_HostName").Items[0]);
		}
		finally { File.Delete(countries); }
	}

	[Fact]
	public void UnknownHostIsToldAndAFullListDropsItsOldestHost()
	{
		using (Form1 form = Ui.Start())
		{
			Form1.max_hostname = 10;
			for (int i = 1; i <= 10; i++)
				Assert.EndsWith("Trace : h" + i + ".invalid\r\nUnknown host\r\n", Trace(form, "HTTP://H" + i + ".invalid:80/x"));
			Assert.Equal(Enumerable.Range(1, 10).Select(i => "h" + i + ".invalid"), Form1.hostnameList);
			// hostnameList keeps the oldest host first while the drop-down shows the same hosts
			// reversed, newest first.
			Assert.Equal(Form1.hostnameList.AsEnumerable().Reverse(), Ui.Get<ComboBox>(form, "comboBox_HostName").Items.Cast<string>());
		}
	}

	[Fact]
	public void StopEndsATraceThatGetsNoAnswer()
	{
		using (Form1 form = Ui.Start())
		{
			// A 3000 ms receive wait keeps the trace to the silent host still waiting when Stop is
			// pressed half a second in.
			Form1.receiveTimeout = 3000;
			Ui.Get<ComboBox>(form, "comboBox_HostName").Text = "lab-void";
			Ui.Call(form, "button_Trace_Click");
			Thread t = Ui.Get<Thread>(form, "t");
			Ui.Wait(() => Ui.Get<TextBox>(form, "textBox_Out").Text.Contains("local ->"), 10);
			Assert.False(Ui.Get<Button>(form, "button_Trace").Enabled);
			Thread.Sleep(500);
			Ui.Call(form, "button_Stop_Click");
			Ui.Wait(() => !t.IsAlive, 10);
			Application.DoEvents();
			Assert.True(Ui.Get<Button>(form, "button_Trace").Enabled);
			Assert.True(Ui.Get<Button>(form, "button_Options").Enabled);
			Assert.False(Ui.Get<Button>(form, "button_Stop").Enabled);
			Assert.DoesNotContain("ICMP Errors", Ui.Get<TextBox>(form, "textBox_Out").Text);
		}
	}

	[Fact]
	public void ClearEmptiesTheOutput()
	{
		using (Form1 form = Ui.Start())
		{
			Trace(form, "unknown.invalid");
			Ui.Call(form, "button_Clear_Click");
			Assert.Equal("", Ui.Get<TextBox>(form, "textBox_Out").Text);
		}
	}
}
