using System.Media;

namespace mshtml_automation_demo
{
	/// <summary>
	/// Plays a .wav file to its end; with flags 0 the call returns once the sound has played.
	/// </summary>
	public class WAVSounds
	{
		public static bool PlaySound(string sFile, int hModule, int iFlags)
		{
			using (SoundPlayer player = new SoundPlayer(sFile))
			{
				player.PlaySync();
			}
			return true;
		}
	}
}
