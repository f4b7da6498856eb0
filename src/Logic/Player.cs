/*
 * Controls a Winamp window by finding it by its window class and sending it WM_COMMAND messages
 * that carry command IDs. It also holds the UI culture name chosen at startup. Each command looks
 * the window up again. Play and Stop change isPlaying whether or not a window received the
 * message.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpAlarm.Logic
{
	/// <summary>
	/// Player class helps you to control winamp.
	/// The "WM_COMMAND"-Constants are used to invoke postmessages to the given
	/// Windows handle.
	/// Like Winamps sourcecode documentates, the IPC_STARTPLAY could be used
	/// too.
	/// </summary>
	public class Player
	{
		/// <summary>
		/// 273 is 0x0111, the Win32 WM_COMMAND message number.
		/// </summary>
		private const int WM_COMMAND = 273;
		private const string m_windowClassName = "Winamp v1.x";
		private const int WA_NOTHING = 0;
		private const int WA_PLAY = 40045;
		private const int WA_OPEN = 135;
		private const int WA_STOP = 40047;
		private const int WA_VOLUMEUP = 40058;
		private const int PLAYLIST_ADDPLAYLIST = 1063;

		private bool isPlaying;
		private LanguageSetting _currentLanguage;
		private string _currentLanguageID = null;
		/// <summary>
		/// Slots 0, 1 and 2 line up with the items in the language combo box, and the names are
		/// passed to CultureInfo.
		/// </summary>
		private string[] _languageIDs;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow([MarshalAs(UnmanagedType.LPTStr)] string lpClassName,
												[MarshalAs(UnmanagedType.LPTStr)] string lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int SendMessageA(IntPtr hwnd, int wMsg, int wParam, uint lParam);

		public bool IsPlaying
		{
			set { isPlaying = value; }
			get { return isPlaying; }
		}

		public string CurrentLanguageID
		{
			set { _currentLanguageID = value; }
			get { return _currentLanguageID; }
		}
		
		public Player()
		{
			isPlaying = false;
			_languageIDs = new string[3];
			_languageIDs[0] = "en-GB";
			_languageIDs[1] = "sv-SE";
			_languageIDs[2] = "de-DE";

		}

		/// <summary>
		/// Index 1 gives sv-SE and 2 gives de-DE; any other value, such as -1 or 5, falls back to
		/// en-GB. Until this is called, CurrentLanguageID stays null.
		/// </summary>
		public void SetLanguage(int languageIndex)
		{
			if(languageIndex == 1)
			{
				_currentLanguage = LanguageSetting.Swedish;
				_currentLanguageID = _languageIDs[1];
			}
			else if(languageIndex == 2)
			{
				_currentLanguage = LanguageSetting.German;
				_currentLanguageID = _languageIDs[2];
			}
			else
			{
				_currentLanguage = LanguageSetting.English;
				_currentLanguageID = _languageIDs[0];
			}
		}

		public void Play()
		{
			isPlaying = true;
			IntPtr hWinamp = FindWindow(m_windowClassName, null);
			// SendMessage waits until the window has handled the command; its return value is
			// ignored.
			SendMessageA(hWinamp, WM_COMMAND, WA_PLAY, 0);
		}

		public void Open()
		{
			IntPtr hWinamp = FindWindow(m_windowClassName, null);
			SendMessageA(hWinamp, WM_COMMAND, WA_OPEN, 0);
		}

		public void Stop()
		{
			isPlaying = false;
			IntPtr hWinamp = FindWindow(m_windowClassName, null);
			SendMessageA(hWinamp, WM_COMMAND, WA_STOP, 0);
		}

		public void VolumeUp()
		{
			IntPtr hWinamp = FindWindow(m_windowClassName, null);
			SendMessageA(hWinamp, WM_COMMAND, WA_VOLUMEUP, 0);
		}

		public void addPlayList()
		{
			IntPtr hWinamp = FindWindow(m_windowClassName, null);
			SendMessageA(hWinamp, WM_COMMAND, PLAYLIST_ADDPLAYLIST, 0);
		}

		public bool IsPlayerRunning()
		{
			// FindWindow returns a zero handle when no top-level window with that class exists.
			if(FindWindow(m_windowClassName, null).ToInt32() == 0)
				return false;
			else
				return true;
		}
	}
}
