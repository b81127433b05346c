using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace mshtml_automation_demo
{
	/// <summary>
	/// Never shown: Launch sets Task and calls button1_Click. Task 1 logs in to Adsense with the
	/// saved account and reads the day's earnings into MyAmount (without the "$"), then sets
	/// blSuccess. A failed login or request leaves MyAmount without a number, which Launch
	/// reports as unavailable.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		public int Task;
		public bool blSuccess;
		public string MyAmount;
		private System.Windows.Forms.Button button1;

		public MainForm()
		{
			InitializeComponent();
		}

		# region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.Text = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.button1);
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.ResumeLayout(false);

		}
		#endregion

		public void button1_Click(object sender, EventArgs e)
		{
			if (Task != 1)
			{
				return;
			}
			blSuccess = false;
			MyAmount = "";
			try
			{
				HandleSettings MySetting = new HandleSettings();
				MySetting.LoadSettings();
				byte[] data = Encoding.UTF8.GetBytes("Email=" + Uri.EscapeDataString(MySetting.xRow.FName)
					+ "&Passwd=" + Uri.EscapeDataString(MySetting.xRow.PWord));
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://www.google.com/adsense/login");
				req.CookieContainer = new CookieContainer();
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				req.ContentLength = data.Length;
				using (Stream s = req.GetRequestStream())
				{
					s.Write(data, 0, data.Length);
				}
				string page;
				using (WebResponse resp = req.GetResponse())
				using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
				{
					page = reader.ReadToEnd();
				}
				int i = page.IndexOf('$');
				if (i >= 0)
				{
					int j = i + 1;
					while (j < page.Length && (char.IsDigit(page[j]) || page[j] == '.' || page[j] == ','))
					{
						j++;
					}
					MyAmount = page.Substring(i + 1, j - i - 1);
				}
			}
			catch (WebException)
			{
			}
			blSuccess = true;
		}
	}
}
