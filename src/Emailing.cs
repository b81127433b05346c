using System.Net.Mail;

namespace mshtml_automation_demo
{
	/// <summary>
	/// Mails a goal alert through the SMTP server named in the exe's .config file.
	/// </summary>
	public class Emailing
	{
		public static void SendAlert(string sTo, string sAmount)
		{
			SmtpClient client = new SmtpClient();
			client.Send(sTo, sTo, "Adsense-Alert: goal passed, " + sAmount,
				"Today's Adsense earnings have passed your goal: " + sAmount);
		}
	}
}
