using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SharpAlarm.GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharpAlarm.Tests
{
	/// <summary>
	/// Runs each test from a folder work/bin of its own, so that the program's
	/// ../../SysResources.resx is a copy of src/SysResources.resx, with a stand-in player of its own.
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		static Exception _failure;
		readonly string _oldDirectory = Environment.CurrentDirectory;
		readonly List<System.Windows.Forms.Timer> _timers = new List<System.Windows.Forms.Timer>();
		readonly List<string> _heard = new List<string>();
		Process _player;

		protected readonly string Root;
		protected string Settings { get { return Path.Combine(Root, "SysResources.resx"); } }
		/// <summary>The message box that the last Start showed, or null.</summary>
		protected string StartMessage;

		static AppTest()
		{
			// An exception inside a dialog's loop would otherwise open a modal error window.
			Application.ThreadException += (sender, e) => _failure = _failure ?? e.Exception;
		}

		protected AppTest()
		{
			Root = Path.Combine(Path.GetTempPath(), "sharpalarm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "work", "bin"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysResources.resx"), Settings);
			Environment.CurrentDirectory = Path.Combine(Root, "work", "bin");
			Environment.SetEnvironmentVariable("WINAMP_STANDIN", Path.Combine(Root, "winamp"));
		}

		public void Dispose()
		{
			_timers.ForEach(timer => timer.Dispose());
			foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
				form.Dispose();
			if (_player != null && !_player.HasExited)
				_player.Kill();
			Environment.CurrentDirectory = _oldDirectory;
			Directory.Delete(Root, true);
			Exception failure = _failure;
			_failure = null;
			if (failure != null)
				throw new Exception("failed inside the message loop", failure);
		}

		/// <summary>Starts the program as Main does: the language is picked and Select pressed.</summary>
		protected MainForm Start(int language)
		{
			LanguageSelectForm select = new LanguageSelectForm();
			select.Show();
			((ComboBox)Find(select, "cmbLanguage")).SelectedIndex = language;
			Func<string> message = CloseNextMessage();
			((Button)Find(select, "btnSelectLanguage")).PerformClick();
			StartMessage = message();
			_timers.Last().Stop();
			return Application.OpenForms.OfType<MainForm>().Last();
		}

		/// <summary>Hands the next shown window of that class to answer, from inside its modal loop.</summary>
		protected void WhenShown(string typeName, Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
				if (form == null)
					return;
				timer.Stop();
				answer(form);
			};
			_timers.Add(timer);
			timer.Start();
		}

		/// <summary>Closes the next message box; the function gives its text once it was shown.</summary>
		protected Func<string> CloseNextMessage()
		{
			string text = null;
			WhenShown("MessageBoxForm", box => { text = (string)Get(box, "msgbox_text"); box.Close(); });
			return () => text;
		}

		/// <summary>Starts stubs/winamp-standin.sh and waits until Player finds its window.</summary>
		protected void StartPlayer()
		{
			ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "winamp-standin.sh") + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			_player = Process.Start(info);
			_player.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (_heard) _heard.Add(e.Data); };
			_player.BeginOutputReadLine();
			Assert.True(Until(() => new SharpAlarm.Logic.Player().IsPlayerRunning()));
		}

		/// <summary>What the stand-in player printed, once it printed at least count lines.</summary>
		protected string[] Heard(int count)
		{
			Until(() => { lock (_heard) return _heard.Count >= count; });
			Thread.Sleep(200);
			lock (_heard) return _heard.ToArray();
		}

		/// <summary>Runs the message loop, timers included, until done or three seconds.</summary>
		protected static bool Until(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				if (watch.ElapsedMilliseconds > 3000)
					return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		protected static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true).Single();
		}

		protected static object Get(object target, string field)
		{
			for (Type type = target.GetType(); ; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
				if (info != null)
					return info.GetValue(target);
			}
		}

		/// <summary>Calls a handler or an On… method that the program or the framework keeps private.</summary>
		protected static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		}
	}
}
