/*
 * Edits the program's settings and maintains its IP-to-country text file. On construction, the
 * dialog copies the timeouts, the hostname cap and the hostname list from static fields on Form1.
 * Each numeric box is checked in its Validated handler, which stores a good value in a private
 * field and sets or clears an ErrorProvider message. The OK handler uses those messages as its
 * gate before writing the fields back to Form1. The hostname list is edited as text, one name per
 * line, and is shown in the reverse of its stored order. A separate group builds a three-column
 * ip-to-country.txt from a downloaded IpToCountry.csv and rewrites country names in a chosen text
 * file in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;

namespace WinTrace
{
	/// <summary>
	/// Options.
	/// </summary>
	public class Options : Form
	{
		#region Declaration
		
		// ---> Options window controls.
		private System.ComponentModel.IContainer components;
		private TextBox textBox_txt_File;
		private Label label13;
		private Button button_Open_txt_File;
		private Button button_Get_Countries_List;
		private Button button_Replace_List;
		private Label label12;
		private Label label11;
		private TextBox textBox_New_Countries;
		private TextBox textBox_Old_Countries;
		private Label label10;
		private Label label8;
		private Label label9;
		private OpenFileDialog openFileDialog1;
		private Button button_Open_and_Create;
		private Label label7;
		private Label label6;
		private Label label5;
		private LinkLabel linkLabel1;
		private Label label4;
		private GroupBox groupBox_Udpate;
		private Button button_Sort;
		private Button button_Set_List;
		private Button button_Get_List;
		private TextBox textBox_Hostname;
		private GroupBox groupBox_HostName_List;
		private Label label3;
		private TextBox textBox_Max_Hostname;
		private GroupBox groupBox_Timeout;
		private ErrorProvider errorProvider1;
		private Label label2;
		private Label label1;
		private TextBox textBox_ReceiveTimeout;
		private TextBox textBox_SendTimeout;
		private ToolTip toolTip1;
		private Button button_OK;
		private Button button_Cancel;
		
		// ---> Options.
		private int sendTimeout = 100;
		/// <summary>
		/// These are the dialog's working copies of the settings. The constructor overwrites these
		/// defaults from Form1, and the Validated handlers change them, so OK publishes the last
		/// values that passed validation.
		/// </summary>
		private int receiveTimeout = 100;
		private int max_hostname = 20;
		/// <summary>
		/// The constructor fills this list item by item, so Set List edits leave Form1's list
		/// untouched until OK assigns this list object to Form1.
		/// </summary>
		private List<string> hostnameList = new List<string>();
		
		#endregion
		
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public Options()
		{
			InitializeComponent();

			// ---> Tooltips.
			toolTip1.SetToolTip(button_OK,"Validates the changes");
			toolTip1.SetToolTip(button_Cancel,"Cancels the changes");
			toolTip1.SetToolTip(label1,"Sends a time-out from 1 to 3000 ms");
			toolTip1.SetToolTip(textBox_SendTimeout,"Sends a time-out from 1 to 3000 ms");
			toolTip1.SetToolTip(label2,"Receives a time-out from 1 to 3000 ms");
			toolTip1.SetToolTip(textBox_ReceiveTimeout,"Receives a time-out from 1 to 3000 ms");
			toolTip1.SetToolTip(label3,"Sets the max number of hostnames (from 10 to 1000) in the combo box");
			toolTip1.SetToolTip(textBox_Max_Hostname,"Sets the max number of hostnames (from 10 to 1000) in the combo box");
			toolTip1.SetToolTip(button_Get_List,"Gets the hostnames list from the combo box");
			toolTip1.SetToolTip(button_Sort,"Sorts this list");
			toolTip1.SetToolTip(button_Set_List,"Sets the hostnames list in the combo box");
			toolTip1.SetToolTip(linkLabel1,"http://software77.net/cgi-bin/ip-country/geo-ip.pl");
			toolTip1.SetToolTip(button_Open_and_Create,"Opens IpToCountry.csv, and creates a new ip-to-country.txt");
			toolTip1.SetToolTip(label13,"ip-to-country.txt or text file path");
			toolTip1.SetToolTip(textBox_txt_File,"ip-to-country.txt or text file path");
			toolTip1.SetToolTip(button_Open_txt_File,"Opens ip-to-country.txt or a text file");
			toolTip1.SetToolTip(label11,"One or more name to replace");
			toolTip1.SetToolTip(textBox_Old_Countries,"One or more name to replace");
			toolTip1.SetToolTip(label12,"One or more new name (same number of items for the 2 lists)");
			toolTip1.SetToolTip(textBox_New_Countries,"One or more new name (same number of items for the 2 lists)");
			toolTip1.SetToolTip(button_Get_Countries_List,"Gets the countries list from ip-to-country.txt");
			toolTip1.SetToolTip(button_Replace_List,"Permanently replaces the old names by the new names in the opened file");

			// ---> Get the attributes.
			sendTimeout = Form1.sendTimeout;
			// Setting each box from Form1 keeps it in step with its field; otherwise the designer
			// default text would show.
			textBox_SendTimeout.Text = Form1.sendTimeout.ToString();
			receiveTimeout = Form1.receiveTimeout;
			textBox_ReceiveTimeout.Text = Form1.receiveTimeout.ToString();
			max_hostname = Form1.max_hostname;
			textBox_Max_Hostname.Text = Form1.max_hostname.ToString();
			foreach( string myItem in Form1.hostnameList ) 
			{
				hostnameList.Add(myItem);
			}
			
		}
		
		#endregion
		
		#region Events

		/// <summary>
		/// Button OK.	
		/// </summary>
		void Button_OKClick(object sender, EventArgs e)
		{
			// A box whose last check failed holds a non-empty error message, so OK returns without
			// publishing anything and the dialog stays open.
			if (errorProvider1.GetError(textBox_SendTimeout) != "") return;
			if (errorProvider1.GetError(textBox_ReceiveTimeout) != "") return;
			if (errorProvider1.GetError(textBox_Max_Hostname) != "") return;
			
			// The flag is raised only on this path; Cancel closes the dialog without touching
			// Form1.
			Form1.ok = true;
			Form1.sendTimeout = sendTimeout;
			Form1.receiveTimeout = receiveTimeout;
			Form1.max_hostname = max_hostname;
			try
			{
				// The names shown at the top of the box sit at the end of the list, so trimming
				// from the front keeps those. With a cap of 20 and 25 names, RemoveRange(0, 5)
				// drops the first five.
				if (max_hostname < hostnameList.Count )
				{
					hostnameList.RemoveRange(0,hostnameList.Count - max_hostname );	
				}
				
				// This hands Form1 this dialog's list object itself, after the trim.
				Form1.hostnameList = hostnameList;
			}
			catch { }
			
			this.Close();
		}
		
		/// <summary>
		/// botton Cancel.
		/// </summary>
		void Button_CancelClick(object sender, EventArgs e)
		{
			// The button is also the form's CancelButton, so Escape ends here too.
			this.Close();
		}
		
		/// <summary>
		/// Send timeout.
		/// </summary>
		void TextBox_SendTimeoutValidated(object sender, EventArgs e)
		{
			try
			{
				// int.Parse throws on empty, non-numeric or out-of-range text, and the catch below
				// flags the box.
				int tmp_val = int.Parse(textBox_SendTimeout.Text);
				// This writes back the normalized number, so " 0050" becomes "50".
				textBox_SendTimeout.Text = tmp_val.ToString();
				// The accepted range is 1 to 3000 inclusive. A rejected value keeps the previous
				// sendTimeout, and only the error message marks it.
				if ((tmp_val > 3000) || (tmp_val < 1))
				{
					errorProvider1.SetError(textBox_SendTimeout,"Invalid input");
					return;
				}
				else
				{
					sendTimeout = tmp_val;
					errorProvider1.SetError(textBox_SendTimeout,"");
				}
			}
			catch
			{
				errorProvider1.SetError(textBox_SendTimeout,"Invalid input");
				return;
			}
		}

		/// <summary>
		/// Receive timeout.
		/// </summary>
		void TextBox_ReceiveTimeoutValidated(object sender, EventArgs e)
		{
			try
			{
				// This follows the same parse, normalize and 1 to 3000 range flow as the send
				// timeout.
				int tmp_val = int.Parse(textBox_ReceiveTimeout.Text);
				textBox_ReceiveTimeout.Text = tmp_val.ToString();
				if ((tmp_val > 3000) || (tmp_val < 1))
				{
					errorProvider1.SetError(textBox_ReceiveTimeout,"Invalid input");
				}
				else
				{
					receiveTimeout = tmp_val;
					errorProvider1.SetError(textBox_ReceiveTimeout,"");
				}
			}
			catch
			{
				errorProvider1.SetError(textBox_ReceiveTimeout,"Invalid input");
			}
		}
		
		
		/// <summary>
		/// Max_Hostname.
		/// </summary>
		void TextBox_Max_HostnameValidated(object sender, EventArgs e)
		{
			try
			{
				int tmp_val = int.Parse(textBox_Max_Hostname.Text);
				textBox_Max_Hostname.Text = tmp_val.ToString();
				// The cap must be from 10 to 1000 inclusive. This is the value that Set List and
				// OK use to trim the list.
				if ((tmp_val > 1000) || (tmp_val < 10))
				{
					errorProvider1.SetError(textBox_Max_Hostname,"Invalid input");
				}
				else
				{
					max_hostname = tmp_val;
					errorProvider1.SetError(textBox_Max_Hostname,"");
				}
			}
			catch
			{
				errorProvider1.SetError(textBox_Max_Hostname,"Invalid input");
			}
		}
		
		/// <summary>
		/// Button_Get_List
		/// </summary>
		void button_Get_ListClick(object sender, EventArgs e)
		{
			try
			{
				// ---> Inverse the initial list.
				// tmp_list refers to Form1's list itself. Reading from the end shows the stored
				// order reversed.
				List<string> tmp_list = Form1.hostnameList;
				
				// ---> Build the text list.
				string text_list = "";
				// The loop reads Form1's list, so it ignores any Set List done in this dialog
				// before OK. For a list [a, b, c], the text is "c\r\nb\r\na\r\n".
				for(int i=0; i<Form1.hostnameList.Count; i++)
				{
					text_list = text_list + tmp_list[tmp_list.Count - 1 - i] + "\r\n";
				}
				textBox_Hostname.Text = text_list;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"WinTrace");
			}
		}
		
		/// <summary>
		/// Sort.
		/// </summary>
		void Button_SortClick(object sender, EventArgs e)
		{
			// An empty box is left as it is.
			if (textBox_Hostname.Text == "") return;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				// ---> Trim the list.
				List<string> my_lst = new List<string>();
				// Blank lines are dropped before sorting. List.Sort uses the default culture-aware
				// string comparison.
				foreach(string item in textBox_Hostname.Lines)
				{
					if (item != "") my_lst.Add(item);
				}
				
				// ---> Sort.
				my_lst.Sort();
				string tmp_list = "";
				foreach(string item in my_lst)
				{
					tmp_list = tmp_list + item + "\r\n";
				}
				textBox_Hostname.Text = tmp_list;
			}
			catch{}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Set_List.
		/// </summary>
		void button_Set_ListClick(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				// ---> Trim the list.
				List<string> my_lst = new List<string>();
				
				// Max_hostname items.
				for(int i=0;i<Math.Min(textBox_Hostname.Lines.Length,max_hostname);i++)
				{
					if (textBox_Hostname.Lines[i] != "") my_lst.Add(textBox_Hostname.Lines[i]);
				}
				
				// ---> Cleanup the list.
				string item = "";
				// Only the dialog's list is cleared; Form1 keeps its own until OK.
				hostnameList.Clear();
				foreach(string item2 in my_lst)
				{
					item = item2;
					item = item.ToLower().Trim();
					if (item.StartsWith("http://")) item = item.Replace("http://","");
					if (item.StartsWith("https://")) item = item.Replace("https://","");
					if (item.IndexOf("/") != -1) item = item.Substring(0,item.IndexOf("/"));
					if (item.IndexOf(":") != -1) item = item.Substring(0,item.IndexOf(":"));
					// Names longer than 126 characters are cut to that length.
					if (item.Length > 126) item = item.Substring(0,126);
					
					// ---> Inverse the list (start to end).
					hostnameList.Insert(0,item);
				}
				
				
				// ---> Build the text list.
				string text_list = "";
				// Reading the list backwards shows the cleaned names in the order they were typed.
				for(int i=0; i<hostnameList.Count; i++)
				{
					text_list = text_list + hostnameList[hostnameList.Count - 1 - i] + "\r\n";
				}
				textBox_Hostname.Text = text_list;
			}
			catch{}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// LinkLabel1LinkClicked.
		/// </summary>
		void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// ---> Launch the default browser.
			Process.Start("http://software77.net/cgi-bin/ip-country/geo-ip.pl");
		}
		
		/// <summary>
		/// Button_Open_and_Create.
		/// IpToCountry.csv.
		/// </summary>
		void Button_Open_and_CreateClick(object sender, EventArgs e)
		{
			// ---> Select csvFile.
			try
			{
				// An empty filter leaves the dialog unfiltered. The exact name check comes after
				// the user picks a file.
				openFileDialog1.FileName = "IpToCountry.csv";
				openFileDialog1.Filter = "";
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"WinTrace");
				return;
			}
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// ---> Check if it is IpToCountry.csv.
					if (Path.GetFileName(openFileDialog1.FileName) != "IpToCountry.csv") 
					{
						MessageBox.Show("Invalid File Name.","WinTrace");
						return;
					}
					
					this.Cursor = Cursors.WaitCursor;
					
					string csvFile;
					using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
					{
						// Remove the header.
						csvFile = sr.ReadToEnd();
						// Everything before a fixed offset past the last occurrence of the marker
						// text is dropped. If the marker is absent, LastIndexOf gives -1, the
						// index is 20, and the first 20 characters go.
						int index = csvFile.LastIndexOf("Webnet77.com") + 21;
						csvFile = csvFile.Substring(index);
						// Line feeds become CRLF, and every double quote is removed, so fields
						// split cleanly on commas below.
						csvFile = csvFile.Replace("\n","\r\n");
						csvFile = csvFile.Replace("\"","");
						
						// ---> To compare with the old name.
						csvFile = csvFile.Replace("Serbia","SERBIA");
						csvFile = csvFile.Replace(" and Montenegro"," AND MONTENEGRO");
						csvFile = csvFile.Replace("Montenegro","MONTENEGRO");
						csvFile = csvFile.Replace("ÅLAND ISLANDS","ALAND ISLANDS");
					}
					
					// ---> Save to the temp file.
					using (StreamWriter sw = new StreamWriter(Path.GetDirectoryName(openFileDialog1.FileName)+"\\temp_ip.txt"))
					{
						// The cleaned text is written to a temp file in the CSV's folder so it can
						// be read back line by line.
						sw.Write(csvFile);
					}
					
					// ---> OK.
					string line;
					string newtxt;

					// ---> Read from the temp file, and write in the new file.
					using ( StreamReader sr = new StreamReader(Path.GetDirectoryName(openFileDialog1.FileName)+"\\temp_ip.txt"))
					{
						// The output goes to the same folder and overwrites any existing
						// ip-to-country.txt there.
						using ( StreamWriter sw = new StreamWriter(Path.GetDirectoryName(openFileDialog1.FileName)+"\\ip-to-country.txt"))
						{
							while ( (line = sr.ReadLine()) != null)
							{
								// Only fields 0, 1 and 6 are kept, so "a,b,c,d,e,f,g" becomes
								// "a,b,g". A line with fewer than seven fields throws; the message
								// is shown, and the lines already written stay in the file.
								string[] parts = line.Split(',');
								newtxt = parts[0]+","+parts[1]+","+parts[6];
								sw.WriteLine(newtxt);
							}
						}
					}
				}
				catch(Exception error)
				{
					MessageBox.Show(error.Message,"WinTrace");
					return;
				}
				finally
				{
					// ---> Delete the temp file.
					if (File.Exists(Path.GetDirectoryName(openFileDialog1.FileName)+"\\temp_ip.txt"))
					{
						// The finally block runs after errors and early returns alike, so the temp
						// file is removed whenever it exists.
						File.Delete(Path.GetDirectoryName(openFileDialog1.FileName)+"\\temp_ip.txt");
					}
					this.Cursor = Cursors.Default;
				}
			}
		}
		
		/// <summary>
		/// Button_Open_txt_File ip-to-country.txt.
		/// </summary>
		void Button_Open_txt_FileClick(object sender, EventArgs e)
		{
			// ---> Open ip-to-country.txt.
			try
			{
				// The dialog starts at ip-to-country.txt but accepts any text file.
				openFileDialog1.FileName = "ip-to-country.txt";
				openFileDialog1.Filter = "Text File (*.txt)|*.txt|All Files (*.*)|*.*";
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"WinTrace");
				return;
			}
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// ---> Display the path of the file.
					textBox_txt_File.Text = openFileDialog1.FileName;
					string fileName = Path.GetFileName(openFileDialog1.FileName);
					
					// Get List reads a country from the third field, so it is enabled only for a
					// name ending in ip-to-country.txt. Replace is enabled for any file chosen.
					if (fileName.EndsWith("ip-to-country.txt")) button_Get_Countries_List.Enabled = true;
					else button_Get_Countries_List.Enabled = false;
					
					button_Replace_List.Enabled = true;

				}
				catch(Exception error)
				{
					MessageBox.Show(error.Message,"WinTrace");
				}
			}
		}
		
		/// <summary>
		/// button_Get_Countries_ListClick.
		/// </summary>
		void Button_Get_Countries_ListClick(object sender, EventArgs e)
		{
			// The path comes from the text box, which the user can also edit by hand.
			if (textBox_txt_File.Text == "") return;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string line;
				string[] parts = {};
				string countryName;
				List<string> tmplist = new List<string>();
				using ( StreamReader sr = new StreamReader(textBox_txt_File.Text.Trim()))
				{
					while ( (line = sr.ReadLine()) != null)
					{
						parts = line.Split(',');
						// A line with fewer than three fields throws, and the message box reports
						// it.
						countryName = parts[2];
						// Each name is kept once, at its first occurrence, and the names are then
						// sorted for display in the old-names box.
						if (!tmplist.Contains(countryName)) tmplist.Add(countryName);
					}
				}
				
				// ---> Sort.
				tmplist.Sort();
				string countries_list = "";
				foreach(string item in tmplist)
				{
					countries_list = countries_list + item + "\r\n";
				}
				textBox_Old_Countries.Text = countries_list;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"WinTrace");
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// button_Replace_ListClick (ip-to-country.txt).
		/// </summary>
		void Button_Replace_ListClick(object sender, EventArgs e)
		{
			if (textBox_txt_File.Text == "") return;
			if (textBox_Old_Countries.Text == "") return;
			
			// ---> Add \r\n.
			if (!textBox_Old_Countries.Text.EndsWith("\r\n")) textBox_Old_Countries.Text = textBox_Old_Countries.Text + "\r\n";
			if (!textBox_New_Countries.Text.EndsWith("\r\n")) textBox_New_Countries.Text = textBox_New_Countries.Text + "\r\n";
			
			// Old and new names are paired by index, so the counts must match.
			if (textBox_Old_Countries.Lines.Length != textBox_New_Countries.Lines.Length)
			{
				MessageBox.Show("There are not the same number of items for the 2 lists.","WinTrace");
				return;
			}
			
			string message = "This operation permanently replaces the old names by the new names in the opened file. Do you want to continue this operation?";
			string title = "Wintrace";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			DialogResult result = MessageBox.Show(message,title,buttons);
			// A YesNo box returns only Yes or No, so anything past this line has been confirmed.
			if (result == DialogResult.No) return;
			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				string csvFile = "";
				string oldtxt = "";
				string newtxt = "";
				using ( StreamReader sr = new StreamReader(textBox_txt_File.Text.Trim()))
				{
					csvFile = sr.ReadToEnd();
					for(int i=0;i<textBox_New_Countries.Lines.Length;i++)
					{
						oldtxt = textBox_Old_Countries.Lines[i];
						// Each $ in the new name is doubled so Regex.Replace inserts the name
						// literally rather than reading group references.
						newtxt = textBox_New_Countries.Lines[i];
						// Replacements run in list order over the whole text, each seeing the
						// result of the ones before. Only a whole field matches (quoted or not), so
						// a name that is part of another name leaves that one alone. Blank old lines
						// are skipped.
						if (oldtxt != "") csvFile = Regex.Replace(csvFile,"(?<=(^|,)\"?)"+Regex.Escape(oldtxt)+"(?=\"?(,|\r?$))",newtxt.Replace("$","$$"),RegexOptions.Multiline);
					}
				}
				
				// The reader is closed by this point, so the same path can be reopened for
				// writing. The file is truncated and rewritten with all replacements applied.
				using ( StreamWriter sw = new StreamWriter(textBox_txt_File.Text.Trim()))
				{
					sw.Write(csvFile);
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"WinTrace");
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		#endregion
		
		
		#region Options Form

		/// <summary>
		/// Disposes ressources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tooltip and the error provider, so disposing it
			// releases both.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
			this.button_Cancel = new Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.textBox_SendTimeout = new System.Windows.Forms.TextBox();
			this.textBox_ReceiveTimeout = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox_Timeout = new System.Windows.Forms.GroupBox();
			this.groupBox_HostName_List = new System.Windows.Forms.GroupBox();
			this.button_Set_List = new System.Windows.Forms.Button();
			this.button_Sort = new System.Windows.Forms.Button();
			this.button_Get_List = new System.Windows.Forms.Button();
			this.textBox_Hostname = new System.Windows.Forms.TextBox();
			this.textBox_Max_Hostname = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox_Udpate = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox_txt_File = new System.Windows.Forms.TextBox();
			this.button_Open_txt_File = new System.Windows.Forms.Button();
			this.button_Replace_List = new System.Windows.Forms.Button();
			this.button_Get_Countries_List = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox_New_Countries = new System.Windows.Forms.TextBox();
			this.textBox_Old_Countries = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.button_Open_and_Create = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.groupBox_Timeout.SuspendLayout();
			this.groupBox_HostName_List.SuspendLayout();
			this.groupBox_Udpate.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(421,304);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75,23);
			this.button_Cancel.TabIndex = 1;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.Button_CancelClick);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(421,345);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75,23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.Button_OKClick);
			// 
			// textBox_SendTimeout
			// 
			this.textBox_SendTimeout.Location = new System.Drawing.Point(96,17);
			this.textBox_SendTimeout.Name = "textBox_SendTimeout";
			this.textBox_SendTimeout.Size = new System.Drawing.Size(35,20);
			this.textBox_SendTimeout.TabIndex = 1;
			this.textBox_SendTimeout.Text = "100";
			this.textBox_SendTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_SendTimeout.Validated += new System.EventHandler(this.TextBox_SendTimeoutValidated);
			// 
			// textBox_ReceiveTimeout
			// 
			this.textBox_ReceiveTimeout.Location = new System.Drawing.Point(96,43);
			this.textBox_ReceiveTimeout.Name = "textBox_ReceiveTimeout";
			this.textBox_ReceiveTimeout.Size = new System.Drawing.Size(35,20);
			this.textBox_ReceiveTimeout.TabIndex = 3;
			this.textBox_ReceiveTimeout.Text = "100";
			this.textBox_ReceiveTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_ReceiveTimeout.Validated += new System.EventHandler(this.TextBox_ReceiveTimeoutValidated);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21,15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75,23);
			this.label1.TabIndex = 0;
			this.label1.Text = "SendTimeout:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6,40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90,23);
			this.label2.TabIndex = 2;
			this.label2.Text = "ReceiveTimeout:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// groupBox_Timeout
			// 
			this.groupBox_Timeout.Controls.Add(this.label2);
			this.groupBox_Timeout.Controls.Add(this.textBox_SendTimeout);
			this.groupBox_Timeout.Controls.Add(this.label1);
			this.groupBox_Timeout.Controls.Add(this.textBox_ReceiveTimeout);
			this.groupBox_Timeout.Location = new System.Drawing.Point(348,206);
			this.groupBox_Timeout.Name = "groupBox_Timeout";
			this.groupBox_Timeout.Size = new System.Drawing.Size(148,71);
			this.groupBox_Timeout.TabIndex = 2;
			this.groupBox_Timeout.TabStop = false;
			this.groupBox_Timeout.Text = "Timeout";
			// 
			// groupBox_HostName_List
			// 
			this.groupBox_HostName_List.Controls.Add(this.button_Set_List);
			this.groupBox_HostName_List.Controls.Add(this.button_Sort);
			this.groupBox_HostName_List.Controls.Add(this.button_Get_List);
			this.groupBox_HostName_List.Controls.Add(this.textBox_Hostname);
			this.groupBox_HostName_List.Controls.Add(this.textBox_Max_Hostname);
			this.groupBox_HostName_List.Controls.Add(this.label3);
			this.groupBox_HostName_List.Location = new System.Drawing.Point(276,12);
			this.groupBox_HostName_List.Name = "groupBox_HostName_List";
			this.groupBox_HostName_List.Size = new System.Drawing.Size(220,188);
			this.groupBox_HostName_List.TabIndex = 3;
			this.groupBox_HostName_List.TabStop = false;
			this.groupBox_HostName_List.Text = "Host Name List";
			// 
			// button_Set_List
			// 
			this.button_Set_List.Location = new System.Drawing.Point(15,132);
			this.button_Set_List.Name = "button_Set_List";
			this.button_Set_List.Size = new System.Drawing.Size(66,23);
			this.button_Set_List.TabIndex = 7;
			this.button_Set_List.Text = "Set List";
			this.button_Set_List.UseVisualStyleBackColor = true;
			this.button_Set_List.Click += new System.EventHandler(this.button_Set_ListClick);
			// 
			// button_Sort
			// 
			this.button_Sort.Location = new System.Drawing.Point(15,101);
			this.button_Sort.Name = "button_Sort";
			this.button_Sort.Size = new System.Drawing.Size(66,23);
			this.button_Sort.TabIndex = 6;
			this.button_Sort.Text = "Sort";
			this.button_Sort.UseVisualStyleBackColor = true;
			this.button_Sort.Click += new System.EventHandler(this.Button_SortClick);
			// 
			// button_Get_List
			// 
			this.button_Get_List.Location = new System.Drawing.Point(15,68);
			this.button_Get_List.Name = "button_Get_List";
			this.button_Get_List.Size = new System.Drawing.Size(66,23);
			this.button_Get_List.TabIndex = 5;
			this.button_Get_List.Text = "Get List";
			this.button_Get_List.UseVisualStyleBackColor = true;
			this.button_Get_List.Click += new System.EventHandler(this.button_Get_ListClick);
			// 
			// textBox_Hostname
			// 
			this.textBox_Hostname.AcceptsReturn = true;
			this.textBox_Hostname.Location = new System.Drawing.Point(96,17);
			this.textBox_Hostname.MaxLength = 100000000;
			this.textBox_Hostname.Multiline = true;
			this.textBox_Hostname.Name = "textBox_Hostname";
			this.textBox_Hostname.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Hostname.Size = new System.Drawing.Size(116,160);
			this.textBox_Hostname.TabIndex = 4;
			this.textBox_Hostname.WordWrap = false;
			// 
			// textBox_Max_Hostname
			// 
			this.textBox_Max_Hostname.Location = new System.Drawing.Point(46,25);
			this.textBox_Max_Hostname.Name = "textBox_Max_Hostname";
			this.textBox_Max_Hostname.Size = new System.Drawing.Size(35,20);
			this.textBox_Max_Hostname.TabIndex = 3;
			this.textBox_Max_Hostname.Text = "20";
			this.textBox_Max_Hostname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Max_Hostname.Validated += new System.EventHandler(this.TextBox_Max_HostnameValidated);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14,23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34,23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Max.:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox_Udpate
			// 
			this.groupBox_Udpate.Controls.Add(this.label13);
			this.groupBox_Udpate.Controls.Add(this.textBox_txt_File);
			this.groupBox_Udpate.Controls.Add(this.button_Open_txt_File);
			this.groupBox_Udpate.Controls.Add(this.button_Replace_List);
			this.groupBox_Udpate.Controls.Add(this.button_Get_Countries_List);
			this.groupBox_Udpate.Controls.Add(this.label12);
			this.groupBox_Udpate.Controls.Add(this.label11);
			this.groupBox_Udpate.Controls.Add(this.textBox_New_Countries);
			this.groupBox_Udpate.Controls.Add(this.textBox_Old_Countries);
			this.groupBox_Udpate.Controls.Add(this.label10);
			this.groupBox_Udpate.Controls.Add(this.label9);
			this.groupBox_Udpate.Controls.Add(this.label8);
			this.groupBox_Udpate.Controls.Add(this.button_Open_and_Create);
			this.groupBox_Udpate.Controls.Add(this.label7);
			this.groupBox_Udpate.Controls.Add(this.label6);
			this.groupBox_Udpate.Controls.Add(this.label5);
			this.groupBox_Udpate.Controls.Add(this.linkLabel1);
			this.groupBox_Udpate.Controls.Add(this.label4);
			this.groupBox_Udpate.Location = new System.Drawing.Point(12,12);
			this.groupBox_Udpate.Name = "groupBox_Udpate";
			this.groupBox_Udpate.Size = new System.Drawing.Size(258,365);
			this.groupBox_Udpate.TabIndex = 4;
			this.groupBox_Udpate.TabStop = false;
			this.groupBox_Udpate.Text = "Update ip-to-country File";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(5,177);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(84,14);
			this.label13.TabIndex = 23;
			this.label13.Text = "ip-to-country.txt:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox_txt_File
			// 
			this.textBox_txt_File.Location = new System.Drawing.Point(90,175);
			this.textBox_txt_File.Name = "textBox_txt_File";
			this.textBox_txt_File.Size = new System.Drawing.Size(101,20);
			this.textBox_txt_File.TabIndex = 22;
			// 
			// button_Open_txt_File
			// 
			this.button_Open_txt_File.Location = new System.Drawing.Point(197,173);
			this.button_Open_txt_File.Name = "button_Open_txt_File";
			this.button_Open_txt_File.Size = new System.Drawing.Size(47,23);
			this.button_Open_txt_File.TabIndex = 21;
			this.button_Open_txt_File.Text = "Open";
			this.button_Open_txt_File.UseVisualStyleBackColor = true;
			this.button_Open_txt_File.Click += new System.EventHandler(this.Button_Open_txt_FileClick);
			// 
			// button_Replace_List
			// 
			this.button_Replace_List.Enabled = false;
			this.button_Replace_List.Location = new System.Drawing.Point(162,333);
			this.button_Replace_List.Name = "button_Replace_List";
			this.button_Replace_List.Size = new System.Drawing.Size(66,23);
			this.button_Replace_List.TabIndex = 20;
			this.button_Replace_List.Text = "Replace";
			this.button_Replace_List.UseVisualStyleBackColor = true;
			this.button_Replace_List.Click += new System.EventHandler(this.Button_Replace_ListClick);
			// 
			// button_Get_Countries_List
			// 
			this.button_Get_Countries_List.Enabled = false;
			this.button_Get_Countries_List.Location = new System.Drawing.Point(32,333);
			this.button_Get_Countries_List.Name = "button_Get_Countries_List";
			this.button_Get_Countries_List.Size = new System.Drawing.Size(66,23);
			this.button_Get_Countries_List.TabIndex = 19;
			this.button_Get_Countries_List.Text = "Get List";
			this.button_Get_Countries_List.UseVisualStyleBackColor = true;
			this.button_Get_Countries_List.Click += new System.EventHandler(this.Button_Get_Countries_ListClick);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(142,199);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110,14);
			this.label12.TabIndex = 18;
			this.label12.Text = "New Countries List:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16,199);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104,14);
			this.label11.TabIndex = 17;
			this.label11.Text = "Old Countries List:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_New_Countries
			// 
			this.textBox_New_Countries.AcceptsReturn = true;
			this.textBox_New_Countries.Location = new System.Drawing.Point(136,216);
			this.textBox_New_Countries.MaxLength = 100000000;
			this.textBox_New_Countries.Multiline = true;
			this.textBox_New_Countries.Name = "textBox_New_Countries";
			this.textBox_New_Countries.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_New_Countries.Size = new System.Drawing.Size(116,109);
			this.textBox_New_Countries.TabIndex = 16;
			this.textBox_New_Countries.WordWrap = false;
			// 
			// textBox_Old_Countries
			// 
			this.textBox_Old_Countries.AcceptsReturn = true;
			this.textBox_Old_Countries.Location = new System.Drawing.Point(6,216);
			this.textBox_Old_Countries.MaxLength = 100000000;
			this.textBox_Old_Countries.Multiline = true;
			this.textBox_Old_Countries.Name = "textBox_Old_Countries";
			this.textBox_Old_Countries.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Old_Countries.Size = new System.Drawing.Size(116,109);
			this.textBox_Old_Countries.TabIndex = 15;
			this.textBox_Old_Countries.WordWrap = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif",7F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.label10.Location = new System.Drawing.Point(6,148);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(247,13);
			this.label10.TabIndex = 14;
			this.label10.Text = "--------------------------------------------------------------------------------";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4,134);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(116,14);
			this.label9.TabIndex = 7;
			this.label9.Text = "WinTrace.exe folder.";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(1,120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(218,14);
			this.label8.TabIndex = 6;
			this.label8.Text = "3. Replace the old ip-to-country.txt in the";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_Open_and_Create
			// 
			this.button_Open_and_Create.Location = new System.Drawing.Point(74,88);
			this.button_Open_and_Create.Name = "button_Open_and_Create";
			this.button_Open_and_Create.Size = new System.Drawing.Size(110,23);
			this.button_Open_and_Create.TabIndex = 5;
			this.button_Open_and_Create.Text = "Open and Create";
			this.button_Open_and_Create.UseVisualStyleBackColor = true;
			this.button_Open_and_Create.Click += new System.EventHandler(this.Button_Open_and_CreateClick);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4,72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(116,14);
			this.label7.TabIndex = 4;
			this.label7.Text = "a new ip-to-country.txt:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(1,58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(218,14);
			this.label6.TabIndex = 3;
			this.label6.Text = "2. Open IpToCountry.csv, and create";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12,33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95,14);
			this.label5.TabIndex = 2;
			this.label5.Text = "(IpToCountry.csv)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(145,19);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(39,14);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "here";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(1,19);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(154,14);
			this.label4.TabIndex = 0;
			this.label4.Text = "1. Download a new database: ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// Options
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(508,381);
			this.Controls.Add(this.groupBox_Udpate);
			this.Controls.Add(this.groupBox_HostName_List);
			this.Controls.Add(this.groupBox_Timeout);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Options";
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.groupBox_Timeout.ResumeLayout(false);
			this.groupBox_Timeout.PerformLayout();
			this.groupBox_HostName_List.ResumeLayout(false);
			this.groupBox_HostName_List.PerformLayout();
			this.groupBox_Udpate.ResumeLayout(false);
			this.groupBox_Udpate.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
