using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.IO;
using System.Threading;
using Post;
namespace mshtml_automation_demo
{
	public class EncryptionEngine
	{
		/// <summary>
		/// Derives a keySize/8-byte key from the passphrase and ASCII salt, then encrypts UTF-8
		/// text with Rijndael in CBC mode and returns Base64. The init vector's ASCII bytes must
		/// match the block size, 16 by default.
		/// </summary>
		public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
		{
			byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
			byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

			System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			byte[] keyBytes = password.GetBytes(keySize / 8);

			System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();

			symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;

			System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

			System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

			cryptoStream.FlushFinalBlock();

			byte[] cipherTextBytes = memoryStream.ToArray();

			memoryStream.Close();
			cryptoStream.Close();

			string cipherText = Convert.ToBase64String(cipherTextBytes);

			return cipherText;
		}


		/// <summary>
		/// Must be given the same passphrase, salt, hash, iteration count, init vector and key size
		/// used by Encrypt. The output buffer is sized to the ciphertext length, which is never
		/// smaller than the plaintext after padding.
		/// </summary>
		public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
		{
			byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
			byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

			System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			byte[] keyBytes = password.GetBytes(keySize / 8);

			System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();

			symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;

			System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);

			System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);

			byte[] plainTextBytes = new byte[cipherTextBytes.Length];

			// A Read may return less than the whole plaintext: read until the stream ends.
			int decryptedByteCount = 0, readCount;
			while ((readCount = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0)
			{
				decryptedByteCount += readCount;
			}

			memoryStream.Close();
			cryptoStream.Close();

			string plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

			return plainText;
		}
	}
	public class Launch : System.Windows.Forms.Form
	{
		/// <summary>
		/// One flag per goal slot. A set flag stops that goal firing again until the amount drops
		/// or settings are saved.
		/// </summary>
		public bool[] blGoalPassed = new bool[5];
		// Declare the global variables.
		
		private System.Windows.Forms.Timer timUpdateAmount;
		private System.Windows.Forms.Timer timPopup;
		private System.Windows.Forms.Timer timCheckForUpdatedAmount;
		private System.Windows.Forms.NotifyIcon nfyLaunch;
		private System.Windows.Forms.ContextMenuStrip cmNotify;

		//These objects will hold the menu options you add in Visual Studio
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuShowEarnings;
		private System.Windows.Forms.ToolStripMenuItem adsenseLoginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homePageToolStripMenuItem;
		//these objects are for the setting form and handling the main
		//functions of grabbing the adsense stats and the timers somehow.
		public frmEditSettings EditSettings;
		public MainForm GetAmount;

		//this string variable keeps the current amount of adsense 
		//stuff show.
		public string Amount;
		
		//this float keeps a number of the amount shown which allows
		//charting later on.
		public float LastAmount;

		//this checks whether we can show the amount or not when the object is clicked.
		public bool AllowedToShowAmountYN;
		//Standard code for a project to clean up after it self.
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// 
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	

		# region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Launch));
			this.timUpdateAmount = new System.Windows.Forms.Timer(this.components);
			this.timPopup = new System.Windows.Forms.Timer(this.components);
			this.timCheckForUpdatedAmount = new System.Windows.Forms.Timer(this.components);
			this.nfyLaunch = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuShowEarnings = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.adsenseLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmNotify.SuspendLayout();
			this.SuspendLayout();
			// 
			// timUpdateAmount
			// 
			this.timUpdateAmount.Interval = 1200000;
			this.timUpdateAmount.Tick += new System.EventHandler(this.timUpdateAmount_Tick);
			// 
			// timPopup
			// 
			this.timPopup.Interval = 1750000;
			this.timPopup.Tick += new System.EventHandler(this.timPopup_Tick);
			// 
			// timCheckForUpdatedAmount
			// 
			this.timCheckForUpdatedAmount.Interval = 20000;
			this.timCheckForUpdatedAmount.Tick += new System.EventHandler(this.timCheckForUpdatedAmount_Tick);
			// 
			// nfyLaunch
			// 
			this.nfyLaunch.BalloonTipText = "Please wait whilst data is retrieved from Adsense";
			this.nfyLaunch.ContextMenuStrip = this.cmNotify;
			this.nfyLaunch.Icon = ((System.Drawing.Icon)(resources.GetObject("nfyLaunch.Icon")));
			this.nfyLaunch.Text = "Adsense-Alert";
			this.nfyLaunch.Visible = true;
			this.nfyLaunch.DoubleClick += new System.EventHandler(this.nfyLaunch_DoubleClick);
			// 
			// cmNotify
			// 
			this.cmNotify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.cmNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShowEarnings,
            this.settingsToolStripMenuItem,
            this.adsenseLoginToolStripMenuItem,
            this.homePageToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.cmNotify.Name = "cmNotify";
			this.cmNotify.ShowImageMargin = false;
			this.cmNotify.Size = new System.Drawing.Size(143, 114);
			// 
			// menuShowEarnings
			// 
			this.menuShowEarnings.Name = "menuShowEarnings";
			this.menuShowEarnings.Size = new System.Drawing.Size(142, 22);
			this.menuShowEarnings.Text = "Show Earnings...";
			this.menuShowEarnings.Visible = false;
			this.menuShowEarnings.Click += new System.EventHandler(this.nfyLaunch_DoubleClick);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.settingsToolStripMenuItem.Text = "Settings...";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// adsenseLoginToolStripMenuItem
			// 
			this.adsenseLoginToolStripMenuItem.Name = "adsenseLoginToolStripMenuItem";
			this.adsenseLoginToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.adsenseLoginToolStripMenuItem.Text = "Adsense Login...";
			this.adsenseLoginToolStripMenuItem.Click += new System.EventHandler(this.adsenseLoginToolStripMenuItem_Click);
			// 
			// homePageToolStripMenuItem
			// 
			this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
			this.homePageToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.homePageToolStripMenuItem.Text = "Home Page...";
			this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// Launch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Launch";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Launch";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.Load += new System.EventHandler(this.Launch_Load);
			this.cmNotify.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// This is the main entry point of the application!
		[STAThread]
		static void Main() 
		{
			Application.Run(new Launch());
		}
		//This code is standard VS.NET code for adding controls via code:
		//It allows us to add the menu and tray icon at design time and keep the code
		//seperate for updating
		

		//This is where we add any necessary Initialization code
		public Launch()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		//we need to set the Amount to shown.., we could have it as a public var and private set
		//but we can make things simple and won't worry that much for development.

		private void Launch_Load(object sender, System.EventArgs e)
		{
			
			AllowedToShowAmountYN = false;
			menuShowEarnings.Visible = false;
			//Set up notify icon, hide the form and then we add our code for updating.
			Amount = "0";
			LastAmount = 0.00f;
			EditSettings = new frmEditSettings();

			GetAmount = new MainForm();

		   // Calls the tick handler directly so the first fetch happens at start-up instead of
		   // after the 20-minute interval.
		   timUpdateAmount_Tick(null, null);
			timUpdateAmount.Enabled = true;
			timPopup.Enabled = true;
		}

		private void timUpdateAmount_Tick(object sender, System.EventArgs e)
		{
			//are we connected to the internet?
			if(Launch.IsConnected())
			{    
				// Resets the interval to 20 minutes (1,200,000 ms), because the offline branch
				// shortens it to 20 seconds.
				timUpdateAmount.Interval = 1200000;
				//yes we are
			   //get settings for printing out amount.
				HandleSettings MySetting = new HandleSettings();
				MySetting.LoadSettings();


				//is a user name in the table?
				if (!MySetting.xRow.IsFNameNull() && !MySetting.xRow.IsPWordNull())
				{
					//ok we have something let's do work.
					if (MySetting.xRow.FName != "")
					{
						//notify user something will happen in a bit.
						nfyLaunch.Text = "Please wait whilst data is retrieved from Adsense";
		
						//yes we have something
						//this button launches the automation logging service and fills out information in the form and pressing the button.
						GetAmount.Task = 1;
						GetAmount.button1_Click(null,null);
						//at this point we have the main form set up and ready to return information to us.
					
						//lets check the variable times per second
						timCheckForUpdatedAmount.Enabled = true;
					
					}
				}
			}
			else
			{
			    //no we are dead
				//check again in 20 seconds...
				timUpdateAmount.Interval = 20000;

			}
		}

		/// <summary>
		/// Treats any failure to fetch the page within 5 seconds as offline. This runs on the UI
		/// thread, so the tray can freeze for up to that long.
		/// </summary>
		public static bool IsConnected()
		{
			Uri Url = new Uri("http://www.microsoft.com");
			WebRequest WebReq = WebRequest.Create (Url);
			try
			{
				WebReq.Timeout = 5000;
				WebResponse Resp = WebReq.GetResponse ();
				Resp.Close ();
				WebReq = null;
				return true;
			}
			catch
			{
				WebReq = null;
				return false;
			}
		}

		private void timPopup_Tick(object sender, System.EventArgs e)
		{
			ShowAmountForm();

		}

		private void timCheckForUpdatedAmount_Tick(object sender, System.EventArgs e)
		{
			// Until blSuccess is true, the amount is not shown and the menu item stays hidden.
			if(GetAmount.blSuccess)
			{
				//yipee..., we can stop checking and we can do stuff with it.
				Amount = GetAmount.MyAmount;
				// The tray text keeps the raw amount unless the parse below fails and replaces it
				// with the error message.
				nfyLaunch.Text = "$" + Amount;

				//stop timer
				timCheckForUpdatedAmount.Enabled = false;
				AllowedToShowAmountYN = true;

                menuShowEarnings.Visible = true;

				try
				{
					float tempfloat;
				
					// This parse only tests the text; if it fails, Amount falls back to
					// LastAmount, so the float.Parse calls below see a number already formatted by
					// float.ToString.
					tempfloat = float.Parse(Amount);
				}
				catch
				{
					//we have a problem!!!!!
					nfyLaunch.Text = "Adsense unavailable OR wrong login details supplied";
					Amount = LastAmount.ToString();
				}
				// "0" is the start value and also what a failed parse yields while LastAmount is
				// still 0; skipping here avoids goal checks and posting before a real amount
				// exists.
				if(Amount != "0")
				{
					//check whether to make our goals back to false, is this sort of
					//programming being too side tracked?
				
					if(float.Parse(Amount) < LastAmount)
					{
						//we know that amount is less than last amount
						for(int x = 0; x<5; x++)
						{
							blGoalPassed[x] = false;
						}
					}
					CheckForGoals();
					// LastAmount is updated only after CheckForGoals, so the drop test on the next
					// tick compares against this amount.
					LastAmount = float.Parse(Amount);
					HandleSettings MySetting = new HandleSettings();
					MySetting.LoadSettings();
					try
					{
						// Posting happens only when TakePart is set; each field is sent as Base64
						// of its UTF-8 bytes. Any failure while loading or posting is swallowed,
						// so goal alerts are never blocked.
						if(MySetting.xRow.TakePart)
						{
							Post.DoPost.PostSubmitter post = new Post.DoPost.PostSubmitter();
							post.Url = "http://www.earnings-board.example/AdsenseUpdate.aspx";
							post.PostItems.Add("email", base64Encode(MySetting.xRow.FName));
							post.PostItems.Add("link", base64Encode(MySetting.xRow.YourURL));
							post.PostItems.Add("text", base64Encode(MySetting.xRow.YourLinkText));
							post.PostItems.Add("amount", base64Encode(Amount));
							post.Type = Post.DoPost.PostSubmitter.PostTypeEnum.Post; 
							string result = post.Post();
						}
					}
					catch(System.Exception ex)
					{
					}
				}
			}
			else
			{
				//yup, we now are still waiting for the update to take place..
				//everytime we do a check, we need to update the last amount anyway.
				//probably not necessary, but just to be safe.
				Amount = LastAmount.ToString();
			}
		}

		//Encode Data To Base 64 string
		public string base64Encode(string data)
		{
			try
			{
				byte[] encData_byte = new byte[data.Length];
				encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
				string encodedData = Convert.ToBase64String(encData_byte);
				return encodedData;
			}
			catch(Exception e)
			{
				throw new Exception("Error in base64Encode" + e.Message);
			}
		}


		private void nfyLaunch_DoubleClick(object sender, System.EventArgs e)
		{
			ShowAmountForm();
		}

		/// <summary>
		/// Does nothing until the first successful fetch sets AllowedToShowAmountYN; each call
		/// creates a new window.
		/// </summary>
		private void ShowAmountForm()
		{
			//check whether amount is false, do nothing if false, else
			if(AllowedToShowAmountYN)
			{
				//show amount..
				frmShowAmount MyShowAmount = new frmShowAmount();
				MyShowAmount.lblAmount.Text = "$" + Amount;
				if(!MyShowAmount.Visible)
				{
					MyShowAmount.Show();
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//edit settings.
			if(!EditSettings.Visible)
			{
				// Only an OK result resets the state: showing is blocked again, all goals are
				// re-armed, and a fresh fetch starts at once.
				if(EditSettings.ShowDialog() == DialogResult.OK)
				{
					//we need to call the update section again..
					nfyLaunch.Text = "Please wait whilst data is retrieved from Adsense";
					
					AllowedToShowAmountYN = false;
					menuShowEarnings.Visible = false;

					//set goals to false:
					for(int x = 0; x<5; x++)
					{
						blGoalPassed[x] = false;
					}
					timUpdateAmount_Tick(null, null);
				}
			}
		}
		/// <summary>
		/// Reads goal thresholds, sounds, popup and e-mail flags for the five goal slots. Missing
		/// settings default to no threshold, no sound and no alerts.
		/// </summary>
		private void CheckForGoals()
		{
			bool blPopup = false;
			bool blEmail = false;
			int iGoal = -1;
			// Amount must parse as a float here; the caller has already replaced a bad value with
			// LastAmount.
			float fTemp = float.Parse(Amount);
			HandleSettings MySetting = new HandleSettings();
			MySetting.LoadSettings();
		
			string[] m_sGoals = new string[5]{"", "", "", "", ""};
			string[] m_sSounds = new string[5]{"", "", "", "", ""};
			bool[] m_blPopups = new bool[5];
			bool[] m_blEmails = new bool[5];
            
			//the following section of code is a verbose cover to ensure
			//that I don't get empty database errors in the program.
			if(!MySetting.xRow.IsGoal1Null())
			{
				if(MySetting.xRow.Goal1 == "")
				{
					//it could also he empty
					m_sGoals[0] = "9999999";
				}
				else
				{
					m_sGoals[0] = MySetting.xRow.Goal1;
				}

			}
			else
			{
				//no, we don't have to worry
				m_sGoals[0] = "9999999";
			}
			if(!MySetting.xRow.IsGoal2Null())
			{
				if(MySetting.xRow.Goal2 == "")
				{
					//it could also he empty
					m_sGoals[1] = "99999999";
				}
				else
				{
					m_sGoals[1] = MySetting.xRow.Goal2;
				}
			}
			else
			{
				//no, we don't have to worry
				m_sGoals[1] = "99999999";
			}
			if(!MySetting.xRow.IsGoal3Null())
			{
				if(MySetting.xRow.Goal3 == "")
				{
					//it could also he empty
					m_sGoals[2] = "999999999";
				}
				else
				{
					m_sGoals[2] = MySetting.xRow.Goal3;
				}
			}
			else
			{
				//no, we don't have to worry
				m_sGoals[2] = "999999999";
			}
			if(!MySetting.xRow.IsGoal4Null())
			{
				if(MySetting.xRow.Goal4 == "")
				{
					//it could also he empty
					m_sGoals[3] = "9999999999";
				}
				else
				{
					m_sGoals[3] = MySetting.xRow.Goal4;
				}

			}
			else
			{
				//no, we don't have to worry
				m_sGoals[3] = "9999999999";
			}
			if(!MySetting.xRow.IsGoal5Null())
			{
				if(MySetting.xRow.Goal5 == "")
				{
					//it could also he empty
					m_sGoals[4] = "99999999999";
				}
				else
				{
					m_sGoals[4] = MySetting.xRow.Goal5;
				}

			}
			else
			{
				//no, we don't have to worry
				m_sGoals[4] = "99999999999";
			}
			if(!MySetting.xRow.IsSound1Null())
			{
				m_sSounds[0] = MySetting.xRow.Sound1;
			}
			else
			{
				//no, we don't have to worry
				m_sSounds[0] = "";
			}
			if(!MySetting.xRow.IsSound2Null())
			{
				m_sSounds[1] = MySetting.xRow.Sound2;
			}
			else
			{
				//no, we don't have to worry
				m_sSounds[1] = "";
			}
			if(!MySetting.xRow.IsSound3Null())
			{
				m_sSounds[2] = MySetting.xRow.Sound3;
			}
			else
			{
				//no, we don't have to worry
				m_sSounds[2] = "";
			}
			if(!MySetting.xRow.IsSound4Null())
			{
				m_sSounds[3] = MySetting.xRow.Sound4;
			}
			else
			{
				//no, we don't have to worry
				m_sSounds[3] = "";
			}
			if(!MySetting.xRow.IsSound5Null())
			{
				m_sSounds[4] = MySetting.xRow.Sound5;
			}
			else
			{
				//no, we don't have to worry
				m_sSounds[4] = "";
			}
			if(!MySetting.xRow.IsPopup1Null())
			{
				m_blPopups[0] = MySetting.xRow.Popup1;
			}
			if(!MySetting.xRow.IsPopup2Null())
			{
				m_blPopups[1] = MySetting.xRow.Popup2;
			}
			if(!MySetting.xRow.IsPopup3Null())
			{
				m_blPopups[2] = MySetting.xRow.Popup3;
			}
			if(!MySetting.xRow.IsPopup4Null())
			{
				m_blPopups[3] = MySetting.xRow.Popup4;
			}
			if(!MySetting.xRow.IsPopup5Null())
			{
				m_blPopups[4] = MySetting.xRow.Popup5;
			}
			if(!MySetting.xRow.IsEmail1Null())
			{
				m_blEmails[0] = MySetting.xRow.Email1;
			}
			if(!MySetting.xRow.IsEmail2Null())
			{
				m_blEmails[1] = MySetting.xRow.Email2;
			}
			if(!MySetting.xRow.IsEmail3Null())
			{
				m_blEmails[2] = MySetting.xRow.Email3;
			}
			if(!MySetting.xRow.IsEmail4Null())
			{
				m_blEmails[3] = MySetting.xRow.Email4;
			}
			if(!MySetting.xRow.IsEmail5Null())
			{
				m_blEmails[4] = MySetting.xRow.Email5;
			}
		
		
			//loop through global bool variable for goal passing
			for(int i = 0; i<5; i++)
			{
				//if goal goal not passed and Amount is greater than the goal
				if(!blGoalPassed[i] && fTemp > float.Parse(m_sGoals[i]))
				{
					//pass that goal on to a variable so we can talk about it later..
					iGoal = i;
					if(m_blPopups[i])
					{
						blPopup = true;
					}
					if(m_blEmails[i])
					{
						blEmail = true;
					}
					//goal passed so set value to true...
					blGoalPassed[i] = true;
				}
			}
			//do a bit of showing..
			if(blPopup)
			{
				ShowAmountForm();
			}
			//do a bit of emailing..
			if(blEmail)
			{
				Emailing.SendAlert(MySetting.xRow.EmailAlert, "$" + Amount);
			}
			//do a bit of playing..
			if(iGoal > -1)
			{	
				// A sound plays only if its path is set, the file exists and the extension is
				// .wav, compared without regard to case.
				if((m_sSounds[iGoal] != "") && File.Exists(m_sSounds[iGoal]))
				{
					//check sound extension before playing..
					string sExtension = Path.GetExtension(m_sSounds[iGoal]);
					if(sExtension.ToLower() == ".wav")
					{
						WAVSounds.PlaySound(m_sSounds[iGoal], 0, 0);
					}
				}
            }
			
			
		}

		private void adsenseLoginToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String Link;
			Link = "http://www.google.com/adsense";

			System.Diagnostics.Process.Start(Link);
		}

		private void homePageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String Link;
			Link = "http://www.alert-home.example/adsense-alert";

			System.Diagnostics.Process.Start(Link);
		}
	}
}
