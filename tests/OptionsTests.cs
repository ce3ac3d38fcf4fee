/*
 * Exercises the options dialog: timeout and list-size checks, cleaning of the host list, building
 * the country file from a downloaded csv, and renaming countries inside a country file. As the
 * dialog is modal, each test works inside the Ui.Options callback, then checks Form1's static
 * settings once the dialog has closed. NewFile writes each input into its own new temp folder, so
 * folder listings show only that test's files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinTrace;
using Xunit;

public class OptionsTests
{
	// IpToCountry.csv as downloaded: a comment header, then quoted lines of seven fields.
	public const string LabCsv = "# IP TO COUNTRY\n# Webnet77.com\n#\n#\n#\n#\n"
		+ "\"3221225984\",\"3221226239\",\"lab\",\"0\",\"ZZ\",\"ZZZ\",\"Lab Source Net\"\n"
		+ "\"3325256704\",\"3325256959\",\"lab\",\"0\",\"ZY\",\"ZZY\",\"Lab Target Net\"\n";

	static string NewFile(string name, string text)
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, name), text);
		return Path.Combine(dir, name);
	}

	/// <summary>Builds ip-to-country.txt from csv with Open and Create, and gives its path.</summary>
	public static string CreateCountries(Form1 form, string csv)
	{
		string path = NewFile("IpToCountry.csv", csv);
		Ui.Options(form, dialog => Ui.OpenFile(dialog, "Button_Open_and_CreateClick", path));
		// Open and Create writes ip-to-country.txt beside the chosen csv, so its path follows from
		// the csv's folder.
		return Path.Combine(Path.GetDirectoryName(path), "ip-to-country.txt");
	}

	[Fact]
	public void TimeoutsReachTheMainWindowOnlyWhenValidAndOk()
	{
		using (Form1 form = Ui.Start())
		{
			Ui.Options(form, dialog =>
			{
				Ui.Type(dialog, "textBox_SendTimeout", "abc", "TextBox_SendTimeoutValidated");
				// 3001 is refused with an error beside the box, while 3000 is accepted further on.
				Ui.Type(dialog, "textBox_ReceiveTimeout", "3001", "TextBox_ReceiveTimeoutValidated");
				Assert.Equal("Invalid input", Ui.Get<ErrorProvider>(dialog, "errorProvider1").GetError(Ui.Get<TextBox>(dialog, "textBox_ReceiveTimeout")));
				Ui.Type(dialog, "textBox_SendTimeout", "0050", "TextBox_SendTimeoutValidated");
				// Accepted numbers lose leading zeros: "0050" becomes "50".
				Assert.Equal("50", Ui.Get<TextBox>(dialog, "textBox_SendTimeout").Text);
				Ui.Click(dialog, "OK");
				Assert.True(dialog.Visible);
				Ui.Type(dialog, "textBox_ReceiveTimeout", "3000", "TextBox_ReceiveTimeoutValidated");
				Ui.Click(dialog, "OK");
				Assert.False(dialog.Visible);
			});
			// Values reach Form1 only once OK closes the dialog; Cancel below leaves sendTimeout
			// at 50.
			Assert.Equal(50, Form1.sendTimeout);
			Assert.Equal(3000, Form1.receiveTimeout);
			Ui.Options(form, dialog =>
			{
				Ui.Type(dialog, "textBox_SendTimeout", "70", "TextBox_SendTimeoutValidated");
				Ui.Click(dialog, "Cancel");
			});
			Assert.Equal(50, Form1.sendTimeout);
		}
	}

	[Fact]
	public void HostListIsCleanedAndHandedToTheMainWindowNewestOnTop()
	{
		using (Form1 form = Ui.Start())
		{
			Form1.hostnameList.Insert(0, "old.com");
			Ui.Options(form, dialog =>
			{
				TextBox list = Ui.Get<TextBox>(dialog, "textBox_Hostname");
				// Get List fills the box with the main window's hosts, one per line with CRLF
				// endings, including old.com inserted above.
				Ui.Call(dialog, "button_Get_ListClick");
				Assert.Equal("google.com\r\nold.com\r\n", list.Text);
				list.Text = "x7.com\r\nx0.com\r\n\r\nc.com:8080\r\nx6.com\r\nx1.com\r\nx5.com\r\nHTTP://Www.B.com/path\r\nx2.com\r\nx4.com\r\na.com\r\nx3.com";
				Ui.Call(dialog, "Button_SortClick");
				Assert.Equal("a.com\r\nc.com:8080\r\nHTTP://Www.B.com/path\r\nx0.com\r\nx1.com\r\nx2.com\r\nx3.com\r\nx4.com\r\nx5.com\r\nx6.com\r\nx7.com\r\n", list.Text);
				Ui.Call(dialog, "button_Set_ListClick");
				Assert.Equal("a.com\r\nc.com\r\nwww.b.com\r\nx0.com\r\nx1.com\r\nx2.com\r\nx3.com\r\nx4.com\r\nx5.com\r\nx6.com\r\nx7.com\r\n", list.Text);
				Ui.Type(dialog, "textBox_Max_Hostname", "9", "TextBox_Max_HostnameValidated");
				// With 9 as the limit, OK leaves the dialog open; 10 is accepted.
				Ui.Click(dialog, "OK");
				Assert.True(dialog.Visible);
				Ui.Type(dialog, "textBox_Max_Hostname", "10", "TextBox_Max_HostnameValidated");
				Ui.Click(dialog, "OK");
			});
			string[] shown = { "a.com", "c.com", "www.b.com", "x0.com", "x1.com", "x2.com", "x3.com", "x4.com", "x5.com", "x6.com" };
			Assert.Equal(10, Form1.max_hostname);
			// Only the first ten of the eleven names are kept, so x7.com is dropped; hostnameList
			// holds them reversed while the drop-down shows them in list order, with a.com
			// selected.
			Assert.Equal(shown.Reverse(), Form1.hostnameList);
			ComboBox hosts = Ui.Get<ComboBox>(form, "comboBox_HostName");
			Assert.Equal(shown, hosts.Items.Cast<string>());
			Assert.Equal("a.com", hosts.Text);
		}
	}

	[Fact]
	public void OpenAndCreateWritesTheCountryFileOnlyFromIpToCountryCsv()
	{
		using (Form1 form = Ui.Start())
		{
			string countries = CreateCountries(form, LabCsv);
			// The comment header is skipped and each quoted line keeps only its first, second and
			// seventh field; line endings are normalised so either style passes.
			Assert.Equal("3221225984,3221226239,Lab Source Net\r\n3325256704,3325256959,Lab Target Net\r\n", File.ReadAllText(countries).Replace("\r", "").Replace("\n", "\r\n"));
			Assert.Equal(new[] { "IpToCountry.csv", "ip-to-country.txt" }, Directory.GetFiles(Path.GetDirectoryName(countries)).Select(Path.GetFileName).OrderBy(n => n));

			string other = NewFile("Other.csv", LabCsv);
			string message = null;
			Ui.Options(form, dialog => message = Ui.Message("OK", () => Ui.OpenFile(dialog, "Button_Open_and_CreateClick", other)));
			// The same content under another file name is refused with a message, and the folder
			// keeps only the csv.
			Assert.Equal("Invalid File Name.", message);
			Assert.Single(Directory.GetFiles(Path.GetDirectoryName(other)));
		}
	}

	[Fact]
	public void CountryNamesAreListedAndReplacedInTheOpenedFile()
	{
		const string text = "1,2,Beta\r\n3,4,Alpha\r\n5,6,Beta\r\n7,8,Betamax\r\n";
		string path = NewFile("ip-to-country.txt", text);
		using (Form1 form = Ui.Start())
		{
			Ui.Options(form, dialog =>
			{
				Ui.OpenFile(dialog, "Button_Open_txt_FileClick", NewFile("other.txt", ""));
				Assert.False(Ui.Get<Button>(dialog, "button_Get_Countries_List").Enabled);
				Assert.True(Ui.Get<Button>(dialog, "button_Replace_List").Enabled);
				Ui.OpenFile(dialog, "Button_Open_txt_FileClick", path);
				Assert.Equal(path, Ui.Get<TextBox>(dialog, "textBox_txt_File").Text);
				Assert.True(Ui.Get<Button>(dialog, "button_Get_Countries_List").Enabled);
				Ui.Call(dialog, "Button_Get_Countries_ListClick");
				// Each name is listed once, sorted: Beta occurs twice in the file but once here.
				Assert.Equal("Alpha\r\nBeta\r\nBetamax\r\n", Ui.Get<TextBox>(dialog, "textBox_Old_Countries").Text);

				TextBox newNames = Ui.Get<TextBox>(dialog, "textBox_New_Countries");
				newNames.Text = "Gamma";
				// One new name against three old ones is refused before anything is asked.
				Assert.Equal("There are not the same number of items for the 2 lists.", Ui.Message("OK", () => Ui.Call(dialog, "Button_Replace_ListClick")));
				newNames.Text = "Gamma\r\nDelta\r\nBetamax";
				Ui.Message("No", () => Ui.Call(dialog, "Button_Replace_ListClick"));
				Assert.Equal(text, File.ReadAllText(path));
				Ui.Message("Yes", () => Ui.Call(dialog, "Button_Replace_ListClick"));
				// Names map by position, Alpha to Gamma and Beta to Delta, and whole fields are
				// matched, so Betamax keeps its name; answering No above left the file unchanged.
				Assert.Equal("1,2,Delta\r\n3,4,Gamma\r\n5,6,Delta\r\n7,8,Betamax\r\n", File.ReadAllText(path));
			});
		}
	}
}
