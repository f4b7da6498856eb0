namespace SharpAlarm.Logic
{
	/// <summary>
	/// This class holds all relative snooze settings.
	/// </summary>
	public class SnoozeSettings
	{
		/// <summary>
		/// Length of the snooze, a default value will be set in the contructer
		/// </summary>
		private int _snoozeLength;

		/// <summary>
		/// Time of the Snooze, works only if _isSnoozeAutomatic is true;
		/// </summary>
		private int _snoozeTime;
		private int _defaultSnoozeLength;
		private int _defaultSnoozeTime;
		/// <summary>
		/// Automatic snoozing starts off, so AlarmClock.AlarmTime leaves TimeToStop unset until it
		/// is enabled.
		/// </summary>
		private bool _isSnoozeAutomatic;

		public int SnoozeLength
		{
			get{return _snoozeLength;}
			set{_snoozeLength = value;}
		}

		public int SnoozeTime
		{
			get{return _snoozeTime;}
			set{_snoozeTime = value;}
		}

		public bool IsSnoozeAutomatic
		{
			get{return _isSnoozeAutomatic;}
			set{_isSnoozeAutomatic = value;}
		}

		public int DefaultSnoozeLength
		{
			get{return this._defaultSnoozeLength;}
			set{this._defaultSnoozeLength = value;}
		}

		public int DefaultSnoozeTime
		{
			get{return this._defaultSnoozeTime;}
			set{this._defaultSnoozeTime = value; }
		}

		/// <summary>
		/// Current values start equal to the defaults; 5 also matches SnoozeForm's initial spinner
		/// value and the value its key handler resets to.
		/// </summary>
		public SnoozeSettings()
		{
			_defaultSnoozeLength = 5;
			_defaultSnoozeTime = 3;
			_snoozeLength = _defaultSnoozeLength;
			_snoozeTime = _defaultSnoozeTime;
			_isSnoozeAutomatic = false;
		}

	}
}
