using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WinTrace;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user would: their own handlers, and modal dialogs answered from
/// a timer on the form's thread.
/// </summary>
static class Ui
{
	const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

	/// <summary>The main window as Main creates it, with the program's shared settings as at a start.</summary>
	public static Form1 Start()
	{
		Form1.sendTimeout = 100;
		Form1.receiveTimeout = 100;
		Form1.max_hostname = 20;
		Form1.hostnameList = new List<string>();
		Form1 form = new Form1();
		form.Show();
		return form;
	}

	public static T Get<T>(object form, string field)
	{
		return (T)form.GetType().GetField(field, Members).GetValue(form);
	}

	/// <summary>Calls a form's event handler as its control does.</summary>
	public static void Call(object form, string handler)
	{
		form.GetType().GetMethod(handler, Members).Invoke(form, new object[] { null, EventArgs.Empty });
	}

	/// <summary>Types text into a box and leaves it, which raises its Validated event.</summary>
	public static void Type(Form form, string box, string text, string validated)
	{
		Get<TextBox>(form, box).Text = text;
		Call(form, validated);
	}

	public static void Click(Form form, string text)
	{
		Find<Button>(form, b => b.Text == text).PerformClick();
	}

	public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
	{
		foreach (Control c in parent.Controls)
		{
			T found = c as T;
			if (found != null && match(found)) return found;
			found = Find(c, match);
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>Runs open, and answers with act the modal dialog that open shows.</summary>
	public static void Modal(Func<Form, bool> match, Action<Form> act, Action open)
	{
		Exception failure = new Exception("no dialog was shown");
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
			if (dialog == null) return;
			timer.Dispose();
			try { act(dialog); failure = null; }
			catch (Exception e) { failure = e; }
			if (dialog.Visible) dialog.Close();
		};
		timer.Start();
		open();
		timer.Dispose();
		if (failure != null) throw failure;
	}

	/// <summary>Opens the options dialog from the main window, and works in it with act.</summary>
	public static void Options(Form1 form, Action<Form> act)
	{
		Modal(f => f is Options, act, () => Call(form, "Button_OptionsClick"));
	}

	/// <summary>Answers the open-file dialog with a path, as typed into its file name box.</summary>
	public static void OpenFile(Form owner, string button, string path)
	{
		Modal(f => f.GetType().Name == "DialogForm", f =>
		{
			Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			Click(f, "Open");
		}, () => Call(owner, button));
	}

	/// <summary>Answers a message box with a button and gives its text.</summary>
	public static string Message(string answer, Action open)
	{
		string text = null;
		Modal(f => f.GetType().Name == "MessageBoxForm", f =>
		{
			text = (string)f.GetType().GetField("msgbox_text", Members).GetValue(f);
			Click(f, answer);
		}, open);
		return text;
	}

	/// <summary>Keeps the form's thread live until done holds.</summary>
	public static void Wait(Func<bool> done, int seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(20);
		}
		Assert.True(done());
	}
}
