using System.Windows.Forms;
using WinTrace;
using Xunit;

public class Form1Tests
{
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
			Ui.Modal(f => f is About, f =>
			{
				text = Ui.Get<Label>(f, "label_Version").Text;
				Ui.Click(f, "OK");
			}, () => Ui.Call(form, "button_About_Click"));
			Assert.Matches(@"^WinTrace 1\.3\.\d{4}$", text);
		}
	}
}
