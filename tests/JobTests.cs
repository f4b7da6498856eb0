/*
 * Drives the program through its own forms and checks labels, timers, private fields read with
 * Get, the lines the player script printed (Heard) and the settings file read back by Saved. A
 * modal window is answered by a callback queued with WhenShown before the click that opens it,
 * because that click returns only once the window closes. Tests of saved settings close the main
 * form and Start again, so the second start reads what the first one wrote.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SharpAlarm.GUI;
using SharpAlarm.Logic;
using Xunit;

namespace SharpAlarm.Tests
{
	/// <summary>One test for each thing the user does, through the program's own forms.</summary>
	public class JobTests : AppTest
	{
		/// <summary>
		/// Index 0, 1 and 2 pick English, Swedish and German; the menu column is the Options item's
		/// text followed by its submenu texts in order.
		/// </summary>
		[Theory]
		[InlineData(0, "en-GB", "SharpAlarm alarm clock", "Options|Pictures|Snooze|Layout", "Wake me", "Alarm inactive", "Today|Tomorrow", "No background image has been set.")]
		[InlineData(1, "sv-SE", "SharpAlarm väckarklocka", "Alternativ|Bilder|Snooze|Layout", "Väck mig", "Larm inaktivt", "Idag|I morgon", "Ingen bakgrundsbild är vald.")]
		[InlineData(2, "de-DE", "SharpAlarm Wecker", "Optionen|Bilder|Snooze|Layout", "Weck mich", "Wecker inaktiv", "Heute|Morgen", "Es ist kein Hintergrundbild festgelegt.")]
		public void SelectOpensTheMainFormInThatLanguage(int language, string culture, string caption, string menu, string wake, string status, string days, string noPicture)
		{
			// A fresh settings copy has no default picture, so every language expects the
			// no-background message that Start closes and keeps in StartMessage.
			MainForm main = Start(language);
			Form select = Application.OpenForms.OfType<LanguageSelectForm>().Single();

			Assert.Equal(culture, CultureInfo.CurrentUICulture.Name);

			Assert.Equal(noPicture, StartMessage);
			Assert.False(select.Visible);
			Assert.True(main.Visible);
			Assert.Equal(caption, main.Text);
			MenuItem options = main.Menu.MenuItems[0];
			Assert.Equal(menu, string.Join("|", new[] { options }.Concat(options.MenuItems.Cast<MenuItem>()).Select(item => item.Text)));
			Assert.Equal(wake, Find(main, "btnSetAlarm").Text);
			Assert.Equal(status, Find(main, "lblAlarmStatus").Text);
			Assert.Equal(days, string.Join("|", ((ComboBox)Find(main, "cmbBoxDay")).Items.Cast<string>()));

			main.Close();
			Assert.True(select.IsDisposed);
		}

		[Fact]
		public void TheClockShowsTheTimeAndRenewsIt()
		{
			Control clock = Find(Start(0), "lblCurrentTime");
			string first = clock.Text;

			Assert.StartsWith("Current time:\n", first);
			// The label is "Current time:" plus a newline, 14 characters, then the time;
			// Substring(14) leaves just the time, which must lie within ten seconds before now.
			Assert.InRange(DateTime.Parse(first.Substring(14)), DateTime.Now.AddSeconds(-10), DateTime.Now);
			// Until pumps the message loop so the clock's own timer can tick; the test fails if
			// the text does not change within three seconds.
			Assert.True(Until(() => clock.Text != first));
		}

		[Fact]
		public void WakeMeSetsTheAlarmWithThePlayerRunning()
		{
			DateTime tomorrow;
			MainForm main = StartWithAlarmTomorrow(0, out tomorrow);

			Assert.Equal("Alarm time:\n" + Convert.ToString(tomorrow), Find(main, "lblAlarmTime").Text);
			Assert.Equal("Alarm active", Find(main, "lblAlarmStatus").Text);
			Assert.True(((AlarmClock)Get(main, "_alarmClock")).AlarmIsSet);
			Assert.True(((Timer)Get(main, "countdownTimer")).Enabled);
		}

		[Theory]
		[InlineData(0, @"^\d\d:\d\d:\d\d until the alarm$")]
		[InlineData(2, @"^Wecken in \d\d:\d\d:\d\d$")]
		public void TheCountdownShowsTheTimeLeft(int language, string pattern)
		{
			DateTime tomorrow;
			Control countdown = Find(StartWithAlarmTomorrow(language, out tomorrow), "lblCountDown");

			// The first countdown tick may not have come yet, so the test waits for the pattern,
			// and the label's text is the failure message.
			Assert.True(Until(() => Regex.IsMatch(countdown.Text, pattern)), countdown.Text);
			TimeSpan left = TimeSpan.Parse(Regex.Match(countdown.Text, @"\d\d:\d\d:\d\d").Value);
			// The time left shown must equal alarm minus now within two seconds either way,
			// covering the gap between the tick and this check.
			Assert.InRange((tomorrow - DateTime.Now - left).TotalSeconds, -2, 2);
		}

		[Fact]
		public void TheAlarmTellsThePlayerToPlayOnce()
		{
			DateTime tomorrow;
			MainForm main = StartWithAlarmTomorrow(0, out tomorrow);
			// Tomorrow at this hour and minute does not ring today.
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);
			Assert.False(((Player)Get(main, "_player")).IsPlaying);

			((AlarmClock)Get(main, "_alarmClock")).AlarmTime = DateTime.Now;

			// With the alarm at now, the first tick starts playing and the second must not start
			// it again, so exactly one "play" line is heard.
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);

			// Heard waits for one line and then 200 ms more, so a second, unwanted line would also
			// be caught.
			Assert.Equal(new[] { "play" }, Heard(1));
		}

		[Fact]
		public void SnoozeStopsMovesTheAlarmAndRaisesTheVolume()
		{
			StartPlayer();
			MainForm main = Start(0);
			AlarmClock clock = (AlarmClock)Get(main, "_alarmClock");
			((Button)Find(main, "btnPlay")).PerformClick();

			((Button)Find(main, "btnSnooze")).PerformClick();

			// Play prints "play"; Snooze prints "stop" and then raises the volume thirty steps, 32
			// lines in all.
			Assert.Equal(new[] { "play", "stop" }.Concat(Enumerable.Repeat("volume up", 30)), Heard(32));
			// The new alarm time is five minutes after the click, with three seconds of slack for
			// the time the clicks took.
			Assert.InRange(clock.AlarmTime, DateTime.Now.AddMinutes(5).AddSeconds(-3), DateTime.Now.AddMinutes(5));
			Assert.Equal("Snooze until: " + Convert.ToString(clock.AlarmTime), Find(main, "lblAlarmTime").Text);
			Assert.True(((Timer)Get(main, "alarmTimer")).Enabled);
		}

		[Fact]
		public void AutomaticSnoozeStopsTheAlarmOnce()
		{
			StartPlayer();
			MainForm main = Start(0);
			AlarmClock clock = (AlarmClock)Get(main, "_alarmClock");
			clock.SnoozeSetting.IsSnoozeAutomatic = true;
			clock.SnoozeSetting.SnoozeTime = 0;
			// AlarmTime is set last because setting it is what derives TimeToStop; with automatic
			// snooze on and a snooze time of 0, the stop time equals the alarm time.
			clock.AlarmTime = DateTime.Now;

			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);
			// The first tick plays; the second reaches the stop time, stops and moves the alarm
			// five minutes on.
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);
			Assert.InRange(clock.AlarmTime, DateTime.Now.AddMinutes(5).AddSeconds(-3), DateTime.Now.AddMinutes(5));
			// The snoozed alarm comes; it is not stopped a second time.
			clock.AlarmTime = DateTime.Now;
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);
			Call(main, "alarmTimer_Tick", main, EventArgs.Empty);

			Assert.Equal(new[] { "play", "stop", "play" }, Heard(3));
		}

		[Fact]
		public void StopStopsThePlayerAndBothTimers()
		{
			DateTime tomorrow;
			MainForm main = StartWithAlarmTomorrow(0, out tomorrow);

			((Button)Find(main, "btnStop")).PerformClick();

			Assert.Equal(new[] { "stop", "add playlist" }, Heard(2));
			Assert.Equal("Good morning!", Find(main, "lblCountDown").Text);
			Assert.False(((Timer)Get(main, "alarmTimer")).Enabled);
			Assert.False(((Timer)Get(main, "countdownTimer")).Enabled);
		}

		[Fact]
		public void PlayTellsThePlayerToPlay()
		{
			StartPlayer();
			MainForm main = Start(0);

			((Button)Find(main, "btnPlay")).PerformClick();

			Assert.Equal(new[] { "play" }, Heard(1));
		}

		[Fact]
		public void SecondsGoBackToZeroOnClickAndKey()
		{
			ComboBox seconds = (ComboBox)Find(Start(0), "cmbSec");
			const string message = "Seconds cannot be chosen: the alarm always starts at second 0.";

			// Each check queues the message closer before the call, because the message box is
			// modal and the call returns only after it closes.
			seconds.SelectedIndex = 30;
			Func<string> shown = CloseNextMessage();
			Call(seconds, "OnClick", EventArgs.Empty);
			Assert.Equal(message, shown());
			Assert.Equal(0, seconds.SelectedIndex);

			seconds.SelectedIndex = 30;
			shown = CloseNextMessage();
			Call(seconds, "OnKeyPress", new KeyPressEventArgs('5'));
			Assert.Equal(message, shown());
			Assert.Equal(0, seconds.SelectedIndex);
		}

		[Fact]
		public void SnoozeSettingsAreShownAndWrittenBack()
		{
			MainForm main = Start(0);
			SnoozeSettings settings = ((AlarmClock)Get(main, "_alarmClock")).SnoozeSetting;
			// A length of 7, set before the form opens, shows that the form reads the live
			// settings.
			settings.SnoozeLength = 7;
			string shown = null, keyMessage = null;
			decimal afterKey = 0;
			WhenShown("SnoozeForm", form =>
			{
				CheckBox automatic = (CheckBox)Find(form, "chBoxAutomaticSnooze");
				NumericUpDown length = (NumericUpDown)Find(form, "numSnoozeLength");
				NumericUpDown time = (NumericUpDown)Find(form, "numSnoozeTime");
				shown = automatic.Checked + " " + length.Value + " " + time.Value;
				Func<string> message = CloseNextMessage();
				// A digit key on the length box shows a message and puts the value back to 5.
				Call(length, "OnKeyDown", new KeyEventArgs(Keys.D9));
				keyMessage = message();
				afterKey = length.Value;
				automatic.Checked = true;
				length.Value = 12;
				time.Value = 4;
				form.Close();
			});

			// Submenu index 1 is Snooze, index 0 Pictures and index 2 Layout.
			main.Menu.MenuItems[0].MenuItems[1].PerformClick();

			Assert.Equal("False 7 3", shown);
			Assert.Equal("Please choose the snooze length with the arrows.", keyMessage);
			Assert.Equal(5, afterKey);
			Assert.True(settings.IsSnoozeAutomatic);
			Assert.Equal(12, settings.SnoozeLength);
			Assert.Equal(4, settings.SnoozeTime);
		}

		[Fact]
		public void APictureIsShownAndSetAsDefaultForTheNextStart()
		{
			string picture = Path.Combine(Root, "sun.jpg");
			using (Bitmap bitmap = new Bitmap(40, 30))
				bitmap.Save(picture, ImageFormat.Jpeg);
			MainForm main = Start(0);
			string label = null;
			Image preview = null;
			PictureBoxSizeMode unstretched = PictureBoxSizeMode.StretchImage;
			WhenShown("PictureForm", form =>
			{
				WhenShown("DialogForm", dialog =>
				{
					// The shown DialogForm keeps the OpenFileDialog in a private owner field;
					// typing the path in its file-name box and pressing its Open button chooses
					// the file.
					object files = Get(dialog, "owner");
					((ComboBox)Get(files, "fileNameComboBox")).Text = picture;
					((Button)Get(files, "openSaveButton")).PerformClick();
				});
				// A folder with no pictures: Mono's file dialog then makes no thumbnails, whose thread
				// can deadlock with Open pressed from a timer.
				((OpenFileDialog)Get(form, "openFileDialogBackground")).InitialDirectory = Environment.CurrentDirectory;
				((Button)Find(form, "btnChangeBackground")).PerformClick();
				label = Find(form, "lblCurrentBackground").Text;
				PictureBox box = (PictureBox)Find(form, "picBoxBackground");
				preview = box.Image;
				((CheckBox)Find(form, "checkBoxStretch")).Checked = false;
				unstretched = box.SizeMode;
				((Button)Find(form, "btnSetDefault")).PerformClick();
				form.Close();
			});

			main.Menu.MenuItems[0].MenuItems[0].PerformClick();

			Assert.Equal("sun.jpg", label);
			Assert.Equal(40, preview.Width);
			Assert.Same(preview, main.BackgroundImage);
			Assert.Equal(PictureBoxSizeMode.Normal, unstretched);
			Assert.False(((PictureHandler)Get(main, "_ph")).IsPictureStretched);
			// Set as default stores the full path under defaultBackgroundFile.
			Assert.Equal(picture, Saved("defaultBackgroundFile"));
			main.Close();
			MainForm next = Start(0);
			// The second start finds the default picture, so no message box appears and the
			// 30-pixel-high image is loaded.
			Assert.Null(StartMessage);
			Assert.Equal(30, next.BackgroundImage.Height);
		}

		[Fact]
		public void LayoutColoursAreAppliedAndComeBackAtTheNextStart()
		{
			MainForm main = Start(0);
			Color custom = Color.FromArgb(255, 10, 20, 30);
			WhenShown("LayoutForm", form =>
			{
				WhenShown("DialogForm", dialog =>
				{
					ColorDialog colors = (ColorDialog)Get(dialog, "owner");
					colors.Color = custom;
					((Button)Get(colors, "okButton")).PerformClick();
				});
				Call(Find(form, "lblDropDownBackgroundColor"), "OnClick", EventArgs.Empty);
				// Setting a label's BackColor directly is enough: OK reads each colour from its
				// label.
				Find(form, "lblButtonForeColor").BackColor = Color.Red;
				((Button)Find(form, "btnOK")).PerformClick();
			});

			main.Menu.MenuItems[0].MenuItems[2].PerformClick();

			Assert.Equal(custom, Find(main, "cmbBoxDay").BackColor);
			Assert.Equal(Color.Red, Find(main, "btnStop").ForeColor);
			// Colours are saved as Color.ToString: a non-named colour gives its four components, a
			// named one such as Red gives "Color [Red]".
			Assert.Equal("Color [A=255, R=10, G=20, B=30]", Saved("DropDown_BgColor"));
			main.Close();
			MainForm next = Start(0);
			Assert.Equal(custom, Find(next, "cmbBoxHours").BackColor);
			Assert.Equal(Color.Red, Find(next, "btnPlay").ForeColor);
		}

		/// <summary>Starts with the stand-in player and wakes me tomorrow at this hour and minute.</summary>
		MainForm StartWithAlarmTomorrow(int language, out DateTime alarm)
		{
			StartPlayer();
			MainForm main = Start(language);
			DateTime now = DateTime.Now;
			((ComboBox)Find(main, "cmbBoxDay")).SelectedIndex = 1;
			((ComboBox)Find(main, "cmbBoxHours")).SelectedIndex = now.Hour;
			((ComboBox)Find(main, "cmbBoxMin")).SelectedIndex = now.Minute;
			((Button)Find(main, "btnSetAlarm")).PerformClick();
			// Seconds are zeroed because the alarm starts at second 0; at 14:37:52 the expected
			// alarm is 14:37:00 the next day.
			alarm = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddDays(1);
			return main;
		}

		string Saved(string key)
		{
			using (ResXResourceReader reader = new ResXResourceReader(Settings))
				return reader.Cast<DictionaryEntry>().Single(entry => (string)entry.Key == key).Value.ToString();
		}
	}
}
