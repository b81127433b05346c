/*
 * Settings move between one HandleSettings row and the dialog's controls in two passes over
 * Controls. VisibleChanged fills the controls from xRow, and btnOK_Click writes them back into
 * that same row before SaveSettings. Labels and buttons fall through both type tests.
 */
using System.Windows.Forms;

namespace mshtml_automation_demo
{
	/// <summary>
	/// The Settings... dialog. Each time it is shown it loads the saved settings; OK saves what
	/// was typed, Cancel leaves the file as it was. Each text box and check box is named after
	/// its column in the Main table, behind a three-letter prefix.
	/// </summary>
	public class frmEditSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced on each show and reused by btnOK_Click, so OK writes into the row loaded for
		/// the current showing.
		/// </summary>
		private HandleSettings MySetting;
		private System.Windows.Forms.Label lblFName;
		private System.Windows.Forms.TextBox txtFName;
		private System.Windows.Forms.Label lblPWord;
		private System.Windows.Forms.TextBox txtPWord;
		private System.Windows.Forms.Label lblGoals;
		private System.Windows.Forms.TextBox txtGoal1;
		private System.Windows.Forms.TextBox txtSound1;
		private System.Windows.Forms.CheckBox chkPopup1;
		private System.Windows.Forms.CheckBox chkEmail1;
		private System.Windows.Forms.TextBox txtGoal2;
		private System.Windows.Forms.TextBox txtSound2;
		private System.Windows.Forms.CheckBox chkPopup2;
		private System.Windows.Forms.CheckBox chkEmail2;
		private System.Windows.Forms.TextBox txtGoal3;
		private System.Windows.Forms.TextBox txtSound3;
		private System.Windows.Forms.CheckBox chkPopup3;
		private System.Windows.Forms.CheckBox chkEmail3;
		private System.Windows.Forms.TextBox txtGoal4;
		private System.Windows.Forms.TextBox txtSound4;
		private System.Windows.Forms.CheckBox chkPopup4;
		private System.Windows.Forms.CheckBox chkEmail4;
		private System.Windows.Forms.TextBox txtGoal5;
		private System.Windows.Forms.TextBox txtSound5;
		private System.Windows.Forms.CheckBox chkPopup5;
		private System.Windows.Forms.CheckBox chkEmail5;
		private System.Windows.Forms.Label lblEmailAlert;
		private System.Windows.Forms.TextBox txtEmailAlert;
		private System.Windows.Forms.CheckBox chkTakePart;
		private System.Windows.Forms.Label lblYourURL;
		private System.Windows.Forms.TextBox txtYourURL;
		private System.Windows.Forms.Label lblYourLinkText;
		private System.Windows.Forms.TextBox txtYourLinkText;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmEditSettings()
		{
			InitializeComponent();
		}

		# region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFName = new System.Windows.Forms.Label();
			this.txtFName = new System.Windows.Forms.TextBox();
			this.lblPWord = new System.Windows.Forms.Label();
			this.txtPWord = new System.Windows.Forms.TextBox();
			this.lblGoals = new System.Windows.Forms.Label();
			this.txtGoal1 = new System.Windows.Forms.TextBox();
			this.txtSound1 = new System.Windows.Forms.TextBox();
			this.chkPopup1 = new System.Windows.Forms.CheckBox();
			this.chkEmail1 = new System.Windows.Forms.CheckBox();
			this.txtGoal2 = new System.Windows.Forms.TextBox();
			this.txtSound2 = new System.Windows.Forms.TextBox();
			this.chkPopup2 = new System.Windows.Forms.CheckBox();
			this.chkEmail2 = new System.Windows.Forms.CheckBox();
			this.txtGoal3 = new System.Windows.Forms.TextBox();
			this.txtSound3 = new System.Windows.Forms.TextBox();
			this.chkPopup3 = new System.Windows.Forms.CheckBox();
			this.chkEmail3 = new System.Windows.Forms.CheckBox();
			this.txtGoal4 = new System.Windows.Forms.TextBox();
			this.txtSound4 = new System.Windows.Forms.TextBox();
			this.chkPopup4 = new System.Windows.Forms.CheckBox();
			this.chkEmail4 = new System.Windows.Forms.CheckBox();
			this.txtGoal5 = new System.Windows.Forms.TextBox();
			this.txtSound5 = new System.Windows.Forms.TextBox();
			this.chkPopup5 = new System.Windows.Forms.CheckBox();
			this.chkEmail5 = new System.Windows.Forms.CheckBox();
			this.lblEmailAlert = new System.Windows.Forms.Label();
			this.txtEmailAlert = new System.Windows.Forms.TextBox();
			this.chkTakePart = new System.Windows.Forms.CheckBox();
			this.lblYourURL = new System.Windows.Forms.Label();
			this.txtYourURL = new System.Windows.Forms.TextBox();
			this.lblYourLinkText = new System.Windows.Forms.Label();
			this.txtYourLinkText = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFName
			// 
			this.lblFName.AutoSize = true;
			this.lblFName.Location = new System.Drawing.Point(12, 15);
			this.lblFName.Name = "lblFName";
			this.lblFName.Text = "Adsense e-mail:";
			// 
			// txtFName
			// 
			this.txtFName.Location = new System.Drawing.Point(120, 12);
			this.txtFName.Name = "txtFName";
			this.txtFName.Size = new System.Drawing.Size(250, 20);
			// 
			// lblPWord
			// 
			this.lblPWord.AutoSize = true;
			this.lblPWord.Location = new System.Drawing.Point(12, 41);
			this.lblPWord.Name = "lblPWord";
			this.lblPWord.Text = "Password:";
			// 
			// txtPWord
			// 
			this.txtPWord.Location = new System.Drawing.Point(120, 38);
			this.txtPWord.Name = "txtPWord";
			this.txtPWord.Size = new System.Drawing.Size(250, 20);
			this.txtPWord.PasswordChar = '*';
			// 
			// lblGoals
			// 
			this.lblGoals.AutoSize = true;
			this.lblGoals.Location = new System.Drawing.Point(12, 70);
			this.lblGoals.Name = "lblGoals";
			this.lblGoals.Text = "Goals: amount, .wav sound, popup, e-mail";
			// 
			// txtGoal1
			// 
			this.txtGoal1.Location = new System.Drawing.Point(12, 90);
			this.txtGoal1.Name = "txtGoal1";
			this.txtGoal1.Size = new System.Drawing.Size(60, 20);
			// 
			// txtSound1
			// 
			this.txtSound1.Location = new System.Drawing.Point(80, 90);
			this.txtSound1.Name = "txtSound1";
			this.txtSound1.Size = new System.Drawing.Size(170, 20);
			// 
			// chkPopup1
			// 
			this.chkPopup1.AutoSize = true;
			this.chkPopup1.Location = new System.Drawing.Point(258, 92);
			this.chkPopup1.Name = "chkPopup1";
			this.chkPopup1.Text = "Popup";
			// 
			// chkEmail1
			// 
			this.chkEmail1.AutoSize = true;
			this.chkEmail1.Location = new System.Drawing.Point(318, 92);
			this.chkEmail1.Name = "chkEmail1";
			this.chkEmail1.Text = "E-mail";
			// 
			// txtGoal2
			// 
			this.txtGoal2.Location = new System.Drawing.Point(12, 116);
			this.txtGoal2.Name = "txtGoal2";
			this.txtGoal2.Size = new System.Drawing.Size(60, 20);
			// 
			// txtSound2
			// 
			this.txtSound2.Location = new System.Drawing.Point(80, 116);
			this.txtSound2.Name = "txtSound2";
			this.txtSound2.Size = new System.Drawing.Size(170, 20);
			// 
			// chkPopup2
			// 
			this.chkPopup2.AutoSize = true;
			this.chkPopup2.Location = new System.Drawing.Point(258, 118);
			this.chkPopup2.Name = "chkPopup2";
			this.chkPopup2.Text = "Popup";
			// 
			// chkEmail2
			// 
			this.chkEmail2.AutoSize = true;
			this.chkEmail2.Location = new System.Drawing.Point(318, 118);
			this.chkEmail2.Name = "chkEmail2";
			this.chkEmail2.Text = "E-mail";
			// 
			// txtGoal3
			// 
			this.txtGoal3.Location = new System.Drawing.Point(12, 142);
			this.txtGoal3.Name = "txtGoal3";
			this.txtGoal3.Size = new System.Drawing.Size(60, 20);
			// 
			// txtSound3
			// 
			this.txtSound3.Location = new System.Drawing.Point(80, 142);
			this.txtSound3.Name = "txtSound3";
			this.txtSound3.Size = new System.Drawing.Size(170, 20);
			// 
			// chkPopup3
			// 
			this.chkPopup3.AutoSize = true;
			this.chkPopup3.Location = new System.Drawing.Point(258, 144);
			this.chkPopup3.Name = "chkPopup3";
			this.chkPopup3.Text = "Popup";
			// 
			// chkEmail3
			// 
			this.chkEmail3.AutoSize = true;
			this.chkEmail3.Location = new System.Drawing.Point(318, 144);
			this.chkEmail3.Name = "chkEmail3";
			this.chkEmail3.Text = "E-mail";
			// 
			// txtGoal4
			// 
			this.txtGoal4.Location = new System.Drawing.Point(12, 168);
			this.txtGoal4.Name = "txtGoal4";
			this.txtGoal4.Size = new System.Drawing.Size(60, 20);
			// 
			// txtSound4
			// 
			this.txtSound4.Location = new System.Drawing.Point(80, 168);
			this.txtSound4.Name = "txtSound4";
			this.txtSound4.Size = new System.Drawing.Size(170, 20);
			// 
			// chkPopup4
			// 
			this.chkPopup4.AutoSize = true;
			this.chkPopup4.Location = new System.Drawing.Point(258, 170);
			this.chkPopup4.Name = "chkPopup4";
			this.chkPopup4.Text = "Popup";
			// 
			// chkEmail4
			// 
			this.chkEmail4.AutoSize = true;
			this.chkEmail4.Location = new System.Drawing.Point(318, 170);
			this.chkEmail4.Name = "chkEmail4";
			this.chkEmail4.Text = "E-mail";
			// 
			// txtGoal5
			// 
			this.txtGoal5.Location = new System.Drawing.Point(12, 194);
			this.txtGoal5.Name = "txtGoal5";
			this.txtGoal5.Size = new System.Drawing.Size(60, 20);
			// 
			// txtSound5
			// 
			this.txtSound5.Location = new System.Drawing.Point(80, 194);
			this.txtSound5.Name = "txtSound5";
			this.txtSound5.Size = new System.Drawing.Size(170, 20);
			// 
			// chkPopup5
			// 
			this.chkPopup5.AutoSize = true;
			this.chkPopup5.Location = new System.Drawing.Point(258, 196);
			this.chkPopup5.Name = "chkPopup5";
			this.chkPopup5.Text = "Popup";
			// 
			// chkEmail5
			// 
			this.chkEmail5.AutoSize = true;
			this.chkEmail5.Location = new System.Drawing.Point(318, 196);
			this.chkEmail5.Name = "chkEmail5";
			this.chkEmail5.Text = "E-mail";
			// 
			// lblEmailAlert
			// 
			this.lblEmailAlert.AutoSize = true;
			this.lblEmailAlert.Location = new System.Drawing.Point(12, 225);
			this.lblEmailAlert.Name = "lblEmailAlert";
			this.lblEmailAlert.Text = "Alert e-mail:";
			// 
			// txtEmailAlert
			// 
			this.txtEmailAlert.Location = new System.Drawing.Point(120, 222);
			this.txtEmailAlert.Name = "txtEmailAlert";
			this.txtEmailAlert.Size = new System.Drawing.Size(250, 20);
			// 
			// chkTakePart
			// 
			this.chkTakePart.AutoSize = true;
			this.chkTakePart.Location = new System.Drawing.Point(12, 250);
			this.chkTakePart.Name = "chkTakePart";
			this.chkTakePart.Text = "Take part in the earnings board";
			// 
			// lblYourURL
			// 
			this.lblYourURL.AutoSize = true;
			this.lblYourURL.Location = new System.Drawing.Point(12, 277);
			this.lblYourURL.Name = "lblYourURL";
			this.lblYourURL.Text = "Your URL:";
			// 
			// txtYourURL
			// 
			this.txtYourURL.Location = new System.Drawing.Point(120, 274);
			this.txtYourURL.Name = "txtYourURL";
			this.txtYourURL.Size = new System.Drawing.Size(250, 20);
			// 
			// lblYourLinkText
			// 
			this.lblYourLinkText.AutoSize = true;
			this.lblYourLinkText.Location = new System.Drawing.Point(12, 303);
			this.lblYourLinkText.Name = "lblYourLinkText";
			this.lblYourLinkText.Text = "Your link text:";
			// 
			// txtYourLinkText
			// 
			this.txtYourLinkText.Location = new System.Drawing.Point(120, 300);
			this.txtYourLinkText.Name = "txtYourLinkText";
			this.txtYourLinkText.Size = new System.Drawing.Size(250, 20);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(214, 334);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(295, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// frmEditSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(382, 369);
			this.Controls.Add(this.lblFName);
			this.Controls.Add(this.txtFName);
			this.Controls.Add(this.lblPWord);
			this.Controls.Add(this.txtPWord);
			this.Controls.Add(this.lblGoals);
			this.Controls.Add(this.txtGoal1);
			this.Controls.Add(this.txtSound1);
			this.Controls.Add(this.chkPopup1);
			this.Controls.Add(this.chkEmail1);
			this.Controls.Add(this.txtGoal2);
			this.Controls.Add(this.txtSound2);
			this.Controls.Add(this.chkPopup2);
			this.Controls.Add(this.chkEmail2);
			this.Controls.Add(this.txtGoal3);
			this.Controls.Add(this.txtSound3);
			this.Controls.Add(this.chkPopup3);
			this.Controls.Add(this.chkEmail3);
			this.Controls.Add(this.txtGoal4);
			this.Controls.Add(this.txtSound4);
			this.Controls.Add(this.chkPopup4);
			this.Controls.Add(this.chkEmail4);
			this.Controls.Add(this.txtGoal5);
			this.Controls.Add(this.txtSound5);
			this.Controls.Add(this.chkPopup5);
			this.Controls.Add(this.chkEmail5);
			this.Controls.Add(this.lblEmailAlert);
			this.Controls.Add(this.txtEmailAlert);
			this.Controls.Add(this.chkTakePart);
			this.Controls.Add(this.lblYourURL);
			this.Controls.Add(this.txtYourURL);
			this.Controls.Add(this.lblYourLinkText);
			this.Controls.Add(this.txtYourLinkText);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Adsense-Alert Settings";
			this.VisibleChanged += new System.EventHandler(this.frmEditSettings_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void frmEditSettings_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hiding also raises VisibleChanged; only becoming visible reloads.
			if (!this.Visible)
			{
				return;
			}
			MySetting = new HandleSettings();
			MySetting.LoadSettings();
			// Each TextBox and CheckBox must be named as a prefix plus a Main column name, or the
			// row indexer throws. A DBNull value shows as an empty box or an unchecked box, since
			// the as cast yields null.
			foreach (Control ctl in this.Controls)
			{
				if (ctl is TextBox)
				{
					// Substring(3) strips the prefix, so txtGoal1 becomes Goal1.
					ctl.Text = MySetting.xRow[ctl.Name.Substring(3)] as string;
				}
				else if (ctl is CheckBox)
				{
					((CheckBox)ctl).Checked = MySetting.xRow[ctl.Name.Substring(3)] as bool? == true;
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			foreach (Control ctl in this.Controls)
			{
				if (ctl is TextBox)
				{
					// An empty box stores an empty string rather than DBNull, so after OK the
					// string columns covered by text boxes are no longer null.
					MySetting.xRow[ctl.Name.Substring(3)] = ctl.Text;
				}
				else if (ctl is CheckBox)
				{
					// Every check box writes true or false, so the bool columns it covers stop
					// being DBNull.
					MySetting.xRow[ctl.Name.Substring(3)] = ((CheckBox)ctl).Checked;
				}
			}
			// Saves the whole row, including columns the user left unchanged.
			MySetting.SaveSettings();
		}
	}
}
