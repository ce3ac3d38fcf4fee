/*
 * A Windows Forms traceroute tool. The Trace button starts a worker thread running Trace_Run,
 * which reads and tidies the host name on the form's thread and resolves it. It then sends one
 * ICMP echo request per TTL, starting at 1, over a raw socket, and prints each hop's address,
 * time, reverse-DNS name and country. Every change to a control goes through OnFormThread, which
 * runs it on the form's thread. The static hostnameList is shared with the Options handler, which
 * rebuilds the combo box from it after the Options dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Collections.Generic;

namespace WinTrace
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Header fields of an ICMP message; CreatePacket writes them at byte offsets 0, 1, 2, 4
		/// and 6.
		/// </summary>
		public struct ICMP
		{
			public byte type;
			public byte code;
			public ushort checksum;
			public ushort id;
			public ushort seq;
		}

		public struct ICMPConstants
		{
			public const int ICMP_ECHOREPLY      = 0;  // ICMP type field
			public const int ICMP_TIMEEXCEEDED 	 = 11; // ICMP type field
			public const int ICMP_ECHOREQ        = 8;  // ICMP type field
			public const int MAX_TTL	     	 = 256;// Maximum for TTL field
		}

		public struct REQUEST
		{
			public ICMP m_icmp;
			public byte[] m_data;
		}

		/// <summary>
		/// Payload length; with the 8-byte header each request is 40 bytes.
		/// </summary>
		private const int PACKET_SIZE = 32;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox_Out;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button_Trace;
		private System.Windows.Forms.Button button_Clear;
		private System.Windows.Forms.Button button_Stop;
		private System.Windows.Forms.Button button_About;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Worker thread of the latest trace; Stop and Dispose abort it.
		/// </summary>
		private System.Threading.Thread t;
    /// <summary>
    /// Consecutive hop failures; reset after each answered hop and tested at the end to choose the
    /// closing message.
    /// </summary>
    private int count_error;
		private System.Windows.Forms.Button button_Options;

		public static string version="WinTrace 1.3.0000";
		public static bool ok=false;

		private System.Windows.Forms.ComboBox comboBox_HostName;
    private string hostname="";
    /// <summary>
    /// Timeouts are in milliseconds and are applied to the socket before every hop; max_hostname
    /// caps both the combo box and hostnameList.
    /// </summary>
    public static int sendTimeout = 100;
    public static int receiveTimeout = 100;
    public static int max_hostname = 20;
    public static List<string> hostnameList = new List<string>();
		
		public Form1()
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();

      toolTip1.SetToolTip(label1, "Web address, IP address or valid host name: e.g. google.com or www.google.com");
      toolTip1.SetToolTip(comboBox_HostName, "Web address, IP address or valid host name: e.g. google.com or www.google.com");
      toolTip1.SetToolTip(button_Trace, "Runs traceroute");
      toolTip1.SetToolTip(button_Clear, "Erases displayed informations");
      toolTip1.SetToolTip(button_Stop, "Stops traceroute");
      toolTip1.SetToolTip(button_Options, "WinTrace Options: timeout, host name list, ip-to-country file");

      try
      {
        // Takes the 8 characters after the first '=' in the assembly's full name; on any failure
        // the default version string stays.
        Assembly assembly = System.Reflection.Assembly.LoadFrom("WinTrace.exe");
        string full_name = assembly.FullName;
        int pos = assembly.FullName.IndexOf("=");
        version = "WinTrace " + full_name.Substring(pos + 1, 8);
      }
      catch { }

      // Seeds the shared list with the combo box's designer item so an Options reload keeps it.
      hostnameList.Add("google.com");
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// Stops a running trace before the form's resources go away; errors from Abort are
			// ignored.
			try
			{
				if (t!=null) t.Abort();
			}
			catch {}
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.label1 = new System.Windows.Forms.Label();
			this.button_Trace = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBox_Out = new System.Windows.Forms.TextBox();
			this.button_Clear = new System.Windows.Forms.Button();
			this.button_Stop = new System.Windows.Forms.Button();
			this.button_About = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.comboBox_HostName = new System.Windows.Forms.ComboBox();
			this.button_Options = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Host Name :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_Trace
			// 
			this.button_Trace.BackColor = System.Drawing.Color.White;
			this.button_Trace.Location = new System.Drawing.Point(312, 16);
			this.button_Trace.Name = "button_Trace";
			this.button_Trace.Size = new System.Drawing.Size(75, 23);
			this.button_Trace.TabIndex = 2;
			this.button_Trace.Text = "Trace";
			this.button_Trace.UseVisualStyleBackColor = false;
			this.button_Trace.Click += new System.EventHandler(this.button_Trace_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.textBox_Out);
			this.panel1.Location = new System.Drawing.Point(0, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(872, 368);
			this.panel1.TabIndex = 4;
			// 
			// textBox_Out
			// 
			this.textBox_Out.BackColor = System.Drawing.Color.White;
			this.textBox_Out.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox_Out.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Out.Location = new System.Drawing.Point(0, 0);
			this.textBox_Out.Multiline = true;
			this.textBox_Out.Name = "textBox_Out";
			this.textBox_Out.ReadOnly = true;
			this.textBox_Out.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Out.Size = new System.Drawing.Size(872, 368);
			this.textBox_Out.TabIndex = 0;
			this.textBox_Out.WordWrap = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.Location = new System.Drawing.Point(612, 16);
			this.button_Clear.Name = "button_Clear";
			this.button_Clear.Size = new System.Drawing.Size(75, 23);
			this.button_Clear.TabIndex = 5;
			this.button_Clear.Text = "Clear";
			this.button_Clear.UseVisualStyleBackColor = false;
			this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
			// 
			// button_Stop
			// 
			this.button_Stop.BackColor = System.Drawing.Color.White;
			this.button_Stop.Enabled = false;
			this.button_Stop.Location = new System.Drawing.Point(412, 16);
			this.button_Stop.Name = "button_Stop";
			this.button_Stop.Size = new System.Drawing.Size(75, 23);
			this.button_Stop.TabIndex = 3;
			this.button_Stop.Text = "Stop";
			this.button_Stop.UseVisualStyleBackColor = false;
			this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
			// 
			// button_About
			// 
			this.button_About.BackColor = System.Drawing.Color.White;
			this.button_About.Location = new System.Drawing.Point(712, 16);
			this.button_About.Name = "button_About";
			this.button_About.Size = new System.Drawing.Size(75, 23);
			this.button_About.TabIndex = 6;
			this.button_About.Text = "About";
			this.button_About.UseVisualStyleBackColor = false;
			this.button_About.Click += new System.EventHandler(this.button_About_Click);
			// 
			// comboBox_HostName
			// 
			this.comboBox_HostName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox_HostName.FormattingEnabled = true;
			this.comboBox_HostName.Items.AddRange(new object[] {
            "google.com"});
			this.comboBox_HostName.Location = new System.Drawing.Point(68, 17);
			this.comboBox_HostName.Name = "comboBox_HostName";
			this.comboBox_HostName.Size = new System.Drawing.Size(228, 22);
			this.comboBox_HostName.TabIndex = 0;
			this.comboBox_HostName.Text = "google.com";
			// 
			// button_Options
			// 
			this.button_Options.Location = new System.Drawing.Point(512, 16);
			this.button_Options.Name = "button_Options";
			this.button_Options.Size = new System.Drawing.Size(75, 23);
			this.button_Options.TabIndex = 4;
			this.button_Options.Text = "Options...";
			this.button_Options.UseVisualStyleBackColor = true;
			this.button_Options.Click += new System.EventHandler(this.Button_OptionsClick);
			// 
			// Form1
			// 
			this.AcceptButton = this.button_Trace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(872, 422);
			this.Controls.Add(this.button_Options);
			this.Controls.Add(this.comboBox_HostName);
			this.Controls.Add(this.button_About);
			this.Controls.Add(this.button_Stop);
			this.Controls.Add(this.button_Clear);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.button_Trace);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "WinTrace";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Point d'entrée principal de l'application.
    /// </summary>
    [STAThread]
    static void Main() 
    {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}

		private void button_Trace_Click(object sender, System.EventArgs e)
		{
			// Each click starts a new thread; Trace_Run itself disables the Trace button once it
			// reaches the form's thread.
			t = new System.Threading.Thread(new System.Threading.ThreadStart(Trace_Run));
			t.Start();
    }

		private void button_Stop_Click(object sender, System.EventArgs e)
		{
			// Abort raises ThreadAbortException in Trace_Run, whose finally block closes the
			// socket and resets the buttons.
			t.Abort();
			button_Trace.Enabled=true;
			button_Options.Enabled=true;
    }


    /// <summary>
    /// Perfoms traceroute
    /// </summary>
    public void Trace_Run()
    {
      // Trace_Run runs on the worker thread started by Trace: it touches the form's controls
      // only through Invoke, on the form's thread.
      string host = "";
      // Invoke blocks the worker until this runs, so host is set before the worker uses it.
      OnFormThread(delegate
      {
      button_Trace.Enabled = false;
      button_Stop.Enabled = true;
      button_Options.Enabled = false;

      host = comboBox_HostName.Text.ToLower().Trim();
      if (host.StartsWith("http://")) host = host.Replace("http://", "");
      if (host.StartsWith("https://")) host = host.Replace("https://", "");
      if (host.IndexOf("/") != -1) host = host.Substring(0, host.IndexOf("/"));
      if (host.IndexOf(":") != -1) host = host.Substring(0, host.IndexOf(":"));
      if (host.Length > 126) host = host.Substring(0, 126);
      comboBox_HostName.Text = host;
      comboBox_HostName.Refresh();
      if (!comboBox_HostName.Items.Contains(host))
      {
        // When the box is full, the bottom entry is dropped so the new host can go on top.
        if (comboBox_HostName.Items.Count == max_hostname) comboBox_HostName.Items.RemoveAt(max_hostname - 1);
        comboBox_HostName.Items.Insert(0, host);
      }
      });

      if (!hostnameList.Contains(host))
      {
        // The shared list is kept oldest first: it appends at the end and drops its first entry,
        // the oldest, when full. The Options handler inserts these at the top, so the reload
        // shows them newest first.
        if (hostnameList.Count == max_hostname) hostnameList.RemoveAt(0);
        hostnameList.Add(host);
      }

			Print("\r\nTrace : " + host);
			Socket hSocket = null;
			try 
			{
				// Only the first resolved address is traced.
				IPAddress dest=Dns.Resolve(host).AddressList[0];
				Print("    [ " + dest.ToString() + " ]");
				Print("\r\n------------------------------------------------------------------------------------------------------");
				hSocket = new Socket( AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp ); 
				IPEndPoint ipepServer = new IPEndPoint( dest, 80 );
				IPAddress address = Dns.GetHostByName( Dns.GetHostName() ).AddressList[ 0 ];
				IPEndPoint np = new IPEndPoint(address,80);
				// ReceiveFrom overwrites ep with the sender of each reply, the hop being reported.
				EndPoint ep = np;
				REQUEST req = new REQUEST();
				ICMP icmp = new ICMP(); 
				icmp.type =  ICMPConstants.ICMP_ECHOREQ;
				icmp.code =  0;
				icmp.checksum = 0;
				// A value from 0 to 999 that the reply check below reads back at offset 4 of the
				// sent packet.
				icmp.id = (ushort)DateTime.Now.Millisecond;
				icmp.seq = 0;
				req.m_icmp =  icmp;
				req.m_data = new byte[PACKET_SIZE]; 
				int i; for ( i = 0; i < req.m_data.Length; i++ ) 
					req.m_data[ i ] = (byte)'S';
				// The packet is built once; only the TTL changes between hops.
				byte[] tab = CreatePacket( req );
				IPAddress local = Dns.Resolve( Dns.GetHostName() ).AddressList[ 0 ];
				string country = GetCountry( local );
				Print(String.Format("\r\nlocal ->   IP= {0,-16}         {1, -45}  {2}", local.ToString(), Dns.GetHostName(), country));
				count_error = 0;
				byte[] buff; 
				// Each router answers a request whose TTL runs out with Time Exceeded, until the
				// destination sends Echo Reply.
				for ( i = 1; i <= ICMPConstants.MAX_TTL; i++ ) 
				{ 
					buff = new byte[256];
					hSocket.SetSocketOption( SocketOptionLevel.IP, SocketOptionName.IpTimeToLive, i );
					hSocket.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.SendTimeout, sendTimeout );
          hSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, receiveTimeout);
					DateTime time = DateTime.Now; 
          int res = 0;
					try 
					{
						res = hSocket.SendTo(tab,tab.Length,SocketFlags.None, ipepServer); 
            if (res == -1)
            {
              Print("\r\nError sending data");
              count_error++;
            }
            // Blocks for at most receiveTimeout; a timeout throws and is handled by the catch
            // below.
            res = hSocket.ReceiveFrom( buff, buff.Length, SocketFlags.None, ref ep ); 
					} 
					catch 
					{
						// The first three failed hops in a row print a bare TTL line and go on; a
						// fourth consecutive failure ends the loop.
						if (count_error < 3)
						{
							Print("\r\n"+System.String.Format("TTL= {0,-5}", i ));
							count_error++;
							continue;
						}
						break; 
					} 
					// The whole span in milliseconds, so a reply taking 1.2 s is shown as 1200 ms.
					TimeSpan t2 = DateTime.Now - time; 
					if (res == -1)
					{
						Print("\r\nError getting data");
						count_error++;
					}
          try
          {
            // Reverse lookup of the hop; an empty name is shown when it fails.
            hostname = Dns.GetHostByAddress(((IPEndPoint)(ep)).Address).HostName;
          }
          catch
          {
            hostname = "";
          }

					country= GetCountry(((IPEndPoint)(ep)).Address);
          Print("\r\n"+String.Format("TTL= {0,-5} IP= {1,-16} {2,3} ms  {3, -45}  {4}" , i , ((IPEndPoint)(ep)).Address, (int)t2.TotalMilliseconds,hostname, country));
					count_error=0;
					// The raw socket receives the IP header as well: 20 bytes, then an 8-byte echo
					// reply and 32 payload bytes, 60 in all. So buff[20] is the ICMP type and
					// offset 24 is the id. This assumes a 20-byte IP header.
					if ( ( res == 60 ) && ( BitConverter.ToInt16( buff, 24 ) == BitConverter.ToInt16( tab, 4 ) ) && ( buff[ 20 ] == ICMPConstants.ICMP_ECHOREPLY )  ) 
						break; 
					// Any other type ends the trace with an error, including an echo reply whose
					// length or id did not match.
					if (buff[20] != ICMPConstants.ICMP_TIMEEXCEEDED)
					{
						Print("\r\n"+"Unexpected reply, quitting...");
						count_error++;
						break;
					}
				} 
				// Zero only if the last hop answered without error.
				if (count_error == 0)
				{
					Print("\r\n" +"Normal end of trace\r\n");
				}
				else
				{
					Print("\r\n" +"ICMP Errors\r\n");
				}
			}
			catch (System.Threading.ThreadAbortException) {Print("\r\n"); }
			catch (SocketException) { Print("\r\n" +"Unknown host\r\n"); }
			catch (Exception ex) { Print("\r\n" +ex.Message+"\r\n"); }
			finally 
			{	
				if (hSocket != null) hSocket.Close();
				// Display scrolls the output to its last line once the trace ends.
				OnFormThread(delegate
				{
				Display(); 
				button_Trace.Enabled=true;
				button_Stop.Enabled=false;
				button_Options.Enabled=true;
				});
			}
			OnFormThread(delegate
			{
			button_Trace.Enabled=true;
			button_Stop.Enabled=false;
			button_Options.Enabled=true;
			});
		}

		/// <summary>
		/// Runs work on the form's thread; once the window is closed, nothing is left to show.
		/// </summary>
		private void OnFormThread(MethodInvoker work)
		{
			try
			{
				// Invoke throws InvalidOperationException once the window handle is gone, so
				// output after the form closes is dropped.
				Invoke(work);
			}
			catch (InvalidOperationException) { }
		}

		/// <summary>
		/// Appends text to the output and shows its last line, on the form's thread.
		/// </summary>
		private void Print(string text)
		{
			// Appends to the whole Text and then scrolls, so each line is visible as soon as it is
			// printed.
			OnFormThread(delegate { textBox_Out.Text += text; Display(); });
		}

		/// <summary>
		/// Builds header plus payload and fills in the Internet checksum: the one's-complement sum
		/// of 16-bit words, complemented. The checksum field must be zero while summing, which
		/// Trace_Run ensures. Words are read and written in the same machine byte order, which the
		/// one's-complement sum tolerates.
		/// </summary>
		public static byte[] CreatePacket( REQUEST req ) 
		{ 
			byte[] buff = new Byte[ PACKET_SIZE + 8 ]; 
			buff[ 0 ] = req.m_icmp.type; 
			buff[ 1 ] = req.m_icmp.code;
			Array.Copy( BitConverter.GetBytes( req.m_icmp.checksum ), 0, buff, 2, 2 ); 
			Array.Copy( BitConverter.GetBytes( req.m_icmp.id ), 0, buff, 4, 2 ); 
			Array.Copy( BitConverter.GetBytes( req.m_icmp.seq ), 0, buff, 6, 2 ); 
			int i; for ( i = 0; i < req.m_data.Length; i++ ) 
				buff[ i + 8 ] = req.m_data[ i ]; 
			int cksum_buffer = 0; 
			for ( i = 0; i < buff.Length; i += 2) 	
				cksum_buffer += BitConverter.ToUInt16( buff, i ); 
			// Folds carries back in; e.g. 0x2A5F3 becomes 0x2 + 0xA5F3 = 0xA5F5, and the second
			// fold adds any new carry.
			cksum_buffer = (cksum_buffer >> 16) + (cksum_buffer & 0xffff); 
			cksum_buffer += (cksum_buffer >> 16); 
			Array.Copy( BitConverter.GetBytes( (ushort) ~(cksum_buffer) ), 0, buff, 2, 2 ); 
			return buff; 
		}

		private void button_Clear_Click(object sender, System.EventArgs e)
		{
			textBox_Out.Text= "";
    }

    /// <summary>
    /// Must run on the form's thread, as it does through OnFormThread.
    /// </summary>
    public void Display()
    {
			textBox_Out.Focus();
			// The start of the last line: the position after the text's last line break.
			int t = textBox_Out.Text.LastIndexOf('\n') + 1;

			textBox_Out.SelectionStart = t;
			textBox_Out.ScrollToCaret();
      textBox_Out.Refresh();
		}

		private void button_About_Click(object sender, System.EventArgs e)
		{
			About about= new About();
			about.ShowDialog();
		}

		/// <summary>
		/// Scans ip-to-country.txt in the program's folder on every call and returns the first
		/// range holding the address. It returns "" for null, for no match, for a missing file or
		/// for a malformed line.
		/// </summary>
		private string GetCountry(IPAddress address)
		{
			if (address==null) return "";
			uint n;
			string ip_start, ip_end, country_name;
			string[] data;

			try
			{
        // ip adresse to number
        n = ((uint)(address.GetAddressBytes()[0]) << 24) + ((uint)(address.GetAddressBytes()[1]) << 16) + ((uint)(address.GetAddressBytes()[2]) << 8) + ((uint)(address.GetAddressBytes()[3]));
				using (System.IO.StreamReader myFile = new System.IO.StreamReader(Application.StartupPath+"\\ip-to-country.txt"))
				{
					string myString;

					while ((myString = myFile.ReadLine()) != null)
					{
						// Quoted lines carry the country in the fifth field; unquoted lines carry
						// it in the third.
						if (myString.StartsWith("\""))
						{
							myString=myString.Replace("\"","");
							data = myString.Split(",".ToCharArray() );
							ip_start = data[0];
							ip_end = data[1];
							country_name = data[4];
						}
						else
						{
							data = myString.Split(",".ToCharArray() );
							ip_start = data[0];
							ip_end = data[1];
							country_name = data[2];
						}
						// Both range ends are inclusive.
						if ((UInt32.Parse(ip_start) <= n) && (UInt32.Parse(ip_end) >= n))
						{
							return country_name;
						}
					}
          return "";
				}
			}
      catch (Exception)
      {
        return "";
      }

		}

    /// <summary>
    /// Runs after the modal Options dialog returns and reloads the host names it may have changed.
    /// </summary>
    private void Button_OptionsClick(object sender, EventArgs e)
    {
      ok = false;
      Options options = new Options();
      options.ShowDialog();

      try
      {
        comboBox_HostName.Items.Clear();
        foreach (string host in hostnameList)
        {
          // Inserting each entry at the top reverses hostnameList, so its last, newest entry ends
          // up first.
          comboBox_HostName.Items.Insert(0, host);
        }

        if (comboBox_HostName.Items.Count >= 100)
          comboBox_HostName.DropDownHeight = 220;
        else
          comboBox_HostName.DropDownHeight = 106;

        // Selects the top entry, or clears the text when the list is empty.
        if (comboBox_HostName.Items.Count != 0)
          comboBox_HostName.Text = comboBox_HostName.Items[0].ToString();
        else
          comboBox_HostName.Text = "";
      }
      catch { }

    }
	}
}
