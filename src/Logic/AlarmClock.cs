using System;

namespace SharpAlarm.Logic
{
	public class AlarmClock
	{
		private DateTime _alarmtime;
		private DateTime _timeToStop;
		private bool _alarmisSet;
		private int _snoozeCounter;
		private SnoozeSettings _snoozeSettings;
		
		
		/// <summary>
		/// Gets or Sets the alarmtime. Sets also the time when the alarm should be stopped.
		/// </summary>
		public DateTime AlarmTime
		{
			get { return _alarmtime; }
			set 
			{ 
				_alarmtime = value;
				// TimeToStop is computed only at assignment and only when automatic snoozing is
				// on; toggling it later does not update it. Example: 07:00 with SnoozeTime 3 gives
				// 07:03.
				if(_snoozeSettings.IsSnoozeAutomatic) 
					_timeToStop = _alarmtime.AddMinutes(_snoozeSettings.SnoozeTime);
			}
		}

		public bool AlarmIsSet
		{
			get{ return _alarmisSet; }
			set { _alarmisSet = value; }
		}

		public SnoozeSettings SnoozeSetting
		{
			get { return _snoozeSettings; }
		}

		/// <summary>
		/// Gets the time when the alarm should be stopped.
		/// </summary>
		public DateTime TimeToStop
		{
			get { return this._timeToStop; }
		}

		public int SnoozeCounter
		{
			get{ return _snoozeCounter; }
			set { _snoozeCounter = value; }
		}

		public AlarmClock() 
		{
			this._alarmisSet = false;
			this._snoozeCounter = 0;
			// Must exist before AlarmTime is set, since its setter reads these settings.
			this._snoozeSettings = new SnoozeSettings();
		}

		
	}
}
