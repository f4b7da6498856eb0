/*
 * Checks the rules the jobs rest on: how AlarmClock derives TimeToStop, the Player's fallback
 * language, two refusals of Wake me, and when LayoutForm writes the settings file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SharpAlarm.GUI;
using SharpAlarm.Logic;
using Xunit;

namespace SharpAlarm.Tests
{
	/// <summary>The rules and error paths that the jobs rest on.</summary>
	public class RuleTests : AppTest
	{
		[Fact]
		public void TimeToStopIsSetOnlyWithAutomaticSnoozeOn()
		{
			AlarmClock clock = new AlarmClock();
			DateTime seven = new DateTime(2026, 12, 15, 7, 0, 0);

			clock.AlarmTime = seven;
			Assert.Equal(default(DateTime), clock.TimeToStop);

			clock.SnoozeSetting.IsSnoozeAutomatic = true;
			// TimeToStop is derived when AlarmTime is set, so it is set again after turning
			// automatic snooze on; with the default snooze time of 3, seven o'clock gives 7:03.
			clock.AlarmTime = seven;
			Assert.Equal(seven.AddMinutes(3), clock.TimeToStop);
		}

		[Fact]
		public void AnUnknownLanguageFallsBackToEnglish()
		{
			Player player = new Player();

			// -1 matches no language index, so English is used.
			player.SetLanguage(-1);

			Assert.Equal("en-GB", player.CurrentLanguageID);
		}

		[Fact]
		public void WakeMeWithoutThePlayerShowsNoWinampAndStaysInactive()
		{
			// No player is started here, so Wake me is refused for the missing player.
			MainForm main = Start(0);
			((ComboBox)Find(main, "cmbBoxDay")).SelectedIndex = 1;
			Func<string> message = CloseNextMessage();

			((Button)Find(main, "btnSetAlarm")).PerformClick();

			Assert.Equal("Winamp is not running. Please start Winamp first.", message());
			Assert.Equal("Alarm inactive", Find(main, "lblAlarmStatus").Text);
			Assert.False(((AlarmClock)Get(main, "_alarmClock")).AlarmIsSet);
		}

		[Fact]
		public void WakeMeRejectsATimeNotAfterNow()
		{
			// The player runs, so only the time can be refused.
			StartPlayer();
			MainForm main = Start(0);
			Func<string> message = CloseNextMessage();

			// Today at 0:00 has passed.
			((Button)Find(main, "btnSetAlarm")).PerformClick();

			Assert.Equal("The alarm time must lie in the future.", message());
			Assert.Equal("Alarm inactive", Find(main, "lblAlarmStatus").Text);
			Assert.False(((Timer)Get(main, "alarmTimer")).Enabled);
		}

		[Fact]
		public void LayoutCancelWritesNothingWhileTheCloseBoxWrites()
		{
			string before = File.ReadAllText(Settings);

			LayoutForm cancelled = OpenLayout();
			((Button)Find(cancelled, "btnCancel")).PerformClick();
			Assert.Equal(before, File.ReadAllText(Settings));

			// Closing with the close box writes the settings, including the red label set in
			// OpenLayout, saved as "Color [Red]".
			OpenLayout().Close();
			Assert.Contains("Color [Red]", File.ReadAllText(Settings));
		}

		[Fact]
		public void LayoutWithAnUnsetLanguageShowsTheErrorAndStillOpens()
		{
			Color white = Color.White;
			Func<string> message = CloseNextMessage();

			// A null language makes the constructor show an error box, so the closer is queued
			// before it.
			LayoutForm layout = new LayoutForm(Settings, new Hashtable(), null, white, white, white, white, white, white, white);

			Assert.NotNull(message());
			Assert.NotEmpty(Find(layout, "txtCurrentTimeText").Text);
		}

		LayoutForm OpenLayout()
		{
			Color white = Color.White;
			LayoutForm layout = new LayoutForm(Settings, new Hashtable(), "en-GB", white, white, white, white, white, white, white);
			layout.Show();
			Find(layout, "lblCurrentTimeColor").BackColor = Color.Red;
			return layout;
		}
	}
}
