/*
 * An alarm clock window. It shows the current time every second and lets the user pick an hour, a
 * minute and today or tomorrow. Once the alarm is set, a 5-second timer compares that minute with
 * the clock and starts the shared Player, while a 1-second timer shows the remaining time.
 * Localized strings come from a ResourceManager using the player's language ID. Colors and the
 * default background file come from a resx file read at construction and read again after the
 * picture and layout dialogs close. Snoozing moves the alarm forward by the snooze length, and an
 * automatic snooze can fire once when the stop time is reached.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Reflection;
using System.Globalization;
using SharpAlarm.Logic;
using SharpAlarm.Logic.util;

namespace SharpAlarm.GUI
{
	/// <summary>
	/// Holds one AlarmClock, one PictureHandler and a Player shared with the caller, and passes
	/// them on to the dialogs opened from the Options menu.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
        #region string for AlarmClock

        /// <summary>
        /// Label prefixes and messages filled by initLanguage. The two time prefixes end with a
        /// newline so the date and time appear on the next label line.
        /// </summary>
        string _alarmTimetext;
        string _currentTimeText;
        string _countdowntimerText;
        string _snoozeText;        
        string _goodMorning;
        string _errorNoBgImage;
        string _errorNoWinamp;
        string _errorWrongTime;
        string _errorSecond;
        string _defaultBackgroundFile;
        #endregion
        #region Class references

        /// <summary>
        /// The same Player instance is handed to the picture and snooze dialogs. This form starts,
        /// stops and probes it.
        /// </summary>
        Player _player;
        /// <summary>
        /// Carries the alarm time, the snooze settings, the snooze counter and the stop time read
        /// by the timers and handlers below.
        /// </summary>
        AlarmClock _alarmClock;
        PictureHandler _ph;
        Form _callerForm;
        System.Resources.ResourceManager _resMgr;        

        /// <summary>Path to the system resources file</summary>
        string _resPath;
       

        /// <summary>Contains resources from resx file</summary>
        Hashtable _resourceValues;

        #endregion

        #region Layout

        /// <summary>
        /// Set by initSystemResources from the resx entries and applied to the controls by
        /// initColors. A key missing from the file leaves the matching field at its default empty
        /// color.
        /// </summary>
        Color _currentTimeColor;
        Color _alarmTimeColor;
        Color _countdownColor;
        Color _dropdownForeColor;
        Color _dropdownBgColor;
        Color _buttonForeColor;
        Color _buttonBgColor;

        #endregion

        #region Controls
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.ComboBox cmbBoxHours;
		private System.Windows.Forms.ComboBox cmbBoxMin;
		private System.Windows.Forms.ComboBox cmbSec;
		private System.Windows.Forms.Timer alarmTimer;
		private System.Windows.Forms.Timer clockTimer;
		private System.Windows.Forms.Label lblCurrentTime;
		private System.Windows.Forms.Button btnSetAlarm;
		private System.Windows.Forms.Label lblAlarmTime;
		private System.Windows.Forms.Button btnSnooze;
		private System.Windows.Forms.Label lblAlarmStatus;
		private System.Windows.Forms.ComboBox cmbBoxDay;
        private System.Windows.Forms.Timer countdownTimer;
		private System.Windows.Forms.Label lblCountDown;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuOptions;
		private System.Windows.Forms.MenuItem mnuPicsLoader;
		private System.Windows.Forms.MenuItem mnuSnooze;
		private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.MenuItem mnuLayout;
        #endregion

        /// <summary>
        /// Erforderlicher Designervariable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The call order matters. Resources must be read before initColors applies them, and
		/// initLanguage must create _resMgr before addRest reads the day names from it.
		/// </summary>
		public MainForm(Form callerForm, Player player)
		{
			InitializeComponent();
            _callerForm = callerForm;
            _player = player;
            //Lade das Ressourcenfile            
            _resPath = Path.GetFullPath("../../SysResources.resx");
            _resourceValues = new Hashtable();
            initSystemResources();            
            //Sprache laden
            initLanguage(_player.CurrentLanguageID);
            initColors();
            
			_alarmClock = new AlarmClock();
			addHours();
			addRest();
			// Selects index 0 everywhere, so the form starts at 0:00 today.
			setDefault();

			DateTime CurrentTime = DateTime.Now;
			lblCurrentTime.Text = _currentTimeText + Convert.ToString(CurrentTime);
			lblAlarmTime.Text = _alarmTimetext;

			// Only refreshes the current time label. Alarm checking is done by the separate
			// alarmTimer.
			clockTimer.Interval = 1000;
			clockTimer.Start();

			// Red on white marks the alarm as inactive. setAlarm switches to YellowGreen on
			// MintCream when an alarm is accepted.
			lblAlarmStatus.BackColor = Color.Red;
			lblAlarmStatus.ForeColor = Color.White;			

            _ph = new PictureHandler();
            
            //Lade evtl. das gespeicherte Background-Picture
            Bitmap btmp = _ph.LoadDefaultBackground(_defaultBackgroundFile);

            // A null bitmap only triggers a message, and the form keeps its plain background.
            if (btmp == null)
                MessageBox.Show(_errorNoBgImage);
            else
                BackgroundImage = btmp;
            
		}

        #region private methods

        /// <summary>
        /// Liest Einträge aus Resourcendatein die zur Mehrsprachigkeit gehören
        /// </summary>
        /// <param name="langID">Kultur-ID der verwendeten Resource-Datei</param>
        private void initLanguage(string langID)
        {
            // Any exception, such as an unknown culture name, is shown as a message. Strings not
            // assigned before the failure stay null.
            try
            {
                //Laden der Resource-Datei
                _resMgr = new ResourceManager("SharpAlarm.ReStrings", typeof(MainForm).Assembly);

                //Setzen der gewünschten UICulture
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

                //Setzen der Captions über das ResourceManager-Objekt
                Text = _resMgr.GetString("MainForm_Caption");
                // The appended newline puts the time on its own line in lblAlarmTime.
                _alarmTimetext = _resMgr.GetString("MainForm_AlarmTime") + "\n";
                _currentTimeText = _resMgr.GetString("MainForm_CurrentTime") + "\n";
                _countdowntimerText = _resMgr.GetString("MainForm_InitialCountDownText");
                lblCountDown.Text = _countdowntimerText;
                lblAlarmStatus.Text = _resMgr.GetString("MainForm_AlarmInactive");
                btnSetAlarm.Text = _resMgr.GetString("MainForm_btnWake");
                _snoozeText = _resMgr.GetString("MainForm_SnoozeText");
                _goodMorning = _resMgr.GetString("MainForm_GoodMorning");
                _errorNoWinamp = _resMgr.GetString("Error_NoWinamp");
                _errorWrongTime = _resMgr.GetString("Error_WrongTime");
                _errorNoBgImage = _resMgr.GetString("Error_NoBgImage");
                _errorSecond = _resMgr.GetString("Error_Second");

                mnuOptions.Text = _resMgr.GetString("Menu_Options");
                mnuPicsLoader.Text = _resMgr.GetString("Menu_Picture");
                mnuSnooze.Text = _resMgr.GetString("Menu_Snooze");
                mnuLayout.Text = _resMgr.GetString("Menu_Layout");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Also called after the layout dialog so that re-read colors take effect without a
        /// restart.
        /// </summary>
        private void initColors()
        {
            lblCurrentTime.ForeColor = _currentTimeColor;
            lblAlarmTime.ForeColor = _alarmTimeColor;
            lblCountDown.ForeColor = _countdownColor;
            cmbBoxDay.BackColor = _dropdownBgColor;
            cmbBoxDay.ForeColor = _dropdownForeColor;
            cmbBoxHours.BackColor = _dropdownBgColor;
            cmbBoxHours.ForeColor = _dropdownForeColor;
            cmbBoxMin.BackColor = _dropdownBgColor;
            cmbBoxMin.ForeColor = _dropdownForeColor;
            cmbSec.BackColor = _dropdownBgColor;
            cmbSec.ForeColor = _dropdownForeColor;
            btnPlay.BackColor = _buttonBgColor;
            btnPlay.ForeColor = _buttonForeColor;
            btnSetAlarm.BackColor = _buttonBgColor;
            btnSetAlarm.ForeColor = _buttonForeColor;
            btnSnooze.BackColor = _buttonBgColor;
            btnSnooze.ForeColor = _buttonForeColor;
            btnStop.BackColor = _buttonBgColor;
            btnStop.ForeColor = _buttonForeColor;
        }	

        /// <summary>
        /// Initialisiert die Systemressourcen
        /// </summary>
        private void initSystemResources()
        {
            // Each entry is checked against every known key. A matching color string is converted
            // and stored in its field, and any entry is also copied into _resourceValues.
            try
            {
                System.Resources.ResXResourceReader resReader = new System.Resources.ResXResourceReader(_resPath);
                IDictionaryEnumerator enumerator = resReader.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    if (enumerator.Key.ToString() == "defaultBackgroundFile")
                        _defaultBackgroundFile = enumerator.Value.ToString();
                    if (enumerator.Key.ToString() == "CurrentTimeColor")
                        _currentTimeColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "AlarmTimeColor")
                        _alarmTimeColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "CountDownColor")
                        _countdownColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "DropDown_ForeColor")
                        _dropdownForeColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "DropDown_BgColor")
                        _dropdownBgColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "Button_ForeColor")
                        _buttonForeColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());
                    if (enumerator.Key.ToString() == "Button_BgColor")
                        _buttonBgColor = ColorStringConverter.ConvertStringToColor(enumerator.Value.ToString());

                    // Only the first value seen for a key is kept in the table. When this runs
                    // again after a dialog, existing keys are not updated there, though the color
                    // fields are.
                    if (!_resourceValues.ContainsKey(enumerator.Key))
                        _resourceValues.Add(enumerator.Key.ToString(), enumerator.Value.ToString());                        
                   
                }
                resReader.Close();
            }
            catch (Exception ex)
            {
                // On a read error the fields keep their previous values.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Räumt alle Ressourcen auf
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
            // Closing the caller here means disposing this form also closes the form that opened
            // it.
            _callerForm.Close();            
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout. Most captions set here are replaced by initLanguage. alarmTimer's 5000
        /// ms interval is set here, while countdownTimer gets its interval in setAlarm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPlay = new System.Windows.Forms.Button();
            this.cmbBoxHours = new System.Windows.Forms.ComboBox();
            this.cmbBoxMin = new System.Windows.Forms.ComboBox();
            this.cmbSec = new System.Windows.Forms.ComboBox();
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.btnSetAlarm = new System.Windows.Forms.Button();
            this.lblAlarmTime = new System.Windows.Forms.Label();
            this.btnSnooze = new System.Windows.Forms.Button();
            this.lblAlarmStatus = new System.Windows.Forms.Label();
            this.cmbBoxDay = new System.Windows.Forms.ComboBox();
            this.countdownTimer = new System.Windows.Forms.Timer(this.components);
            this.lblCountDown = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuPicsLoader = new System.Windows.Forms.MenuItem();
            this.mnuSnooze = new System.Windows.Forms.MenuItem();
            this.btnStop = new System.Windows.Forms.Button();
            this.mnuLayout = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.YellowGreen;
            this.btnPlay.Font = new System.Drawing.Font("Papyrus", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPlay.Location = new System.Drawing.Point(8, 216);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(48, 23);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // cmbBoxHours
            // 
            this.cmbBoxHours.BackColor = System.Drawing.Color.YellowGreen;
            this.cmbBoxHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxHours.Font = new System.Drawing.Font("Papyrus", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbBoxHours.Location = new System.Drawing.Point(246, 168);
            this.cmbBoxHours.Name = "cmbBoxHours";
            this.cmbBoxHours.Size = new System.Drawing.Size(48, 27);
            this.cmbBoxHours.TabIndex = 1;
            // 
            // cmbBoxMin
            // 
            this.cmbBoxMin.BackColor = System.Drawing.Color.YellowGreen;
            this.cmbBoxMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxMin.Font = new System.Drawing.Font("Papyrus", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbBoxMin.Location = new System.Drawing.Point(324, 168);
            this.cmbBoxMin.Name = "cmbBoxMin";
            this.cmbBoxMin.Size = new System.Drawing.Size(48, 27);
            this.cmbBoxMin.TabIndex = 2;
            // 
            // cmbSec
            // 
            this.cmbSec.BackColor = System.Drawing.Color.YellowGreen;
            this.cmbSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSec.Font = new System.Drawing.Font("Papyrus", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbSec.Location = new System.Drawing.Point(400, 168);
            this.cmbSec.Name = "cmbSec";
            this.cmbSec.Size = new System.Drawing.Size(48, 27);
            this.cmbSec.TabIndex = 3;
            this.cmbSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSec_KeyPress);
            this.cmbSec.Click += new System.EventHandler(this.cmbSec_Click);
            // 
            // alarmTimer
            // 
            this.alarmTimer.Interval = 5000;
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // clockTimer
            // 
            this.clockTimer.Tick += new System.EventHandler(this.clocktimer_tick);
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentTime.Font = new System.Drawing.Font("Papyrus", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCurrentTime.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCurrentTime.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(128, 96);
            this.lblCurrentTime.TabIndex = 4;
            this.lblCurrentTime.Text = "Test";
            // 
            // btnSetAlarm
            // 
            this.btnSetAlarm.BackColor = System.Drawing.Color.YellowGreen;
            this.btnSetAlarm.Font = new System.Drawing.Font("Papyrus", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSetAlarm.Location = new System.Drawing.Point(112, 216);
            this.btnSetAlarm.Name = "btnSetAlarm";
            this.btnSetAlarm.Size = new System.Drawing.Size(104, 23);
            this.btnSetAlarm.TabIndex = 5;
            this.btnSetAlarm.Text = "Weck mich";
            this.btnSetAlarm.UseVisualStyleBackColor = false;
            this.btnSetAlarm.Click += new System.EventHandler(this.btnSetAlarm_Click);
            // 
            // lblAlarmTime
            // 
            this.lblAlarmTime.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmTime.Font = new System.Drawing.Font("Papyrus", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAlarmTime.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAlarmTime.Location = new System.Drawing.Point(225, 0);
            this.lblAlarmTime.Name = "lblAlarmTime";
            this.lblAlarmTime.Size = new System.Drawing.Size(136, 104);
            this.lblAlarmTime.TabIndex = 6;
            this.lblAlarmTime.Text = "Test";
            // 
            // btnSnooze
            // 
            this.btnSnooze.BackColor = System.Drawing.Color.YellowGreen;
            this.btnSnooze.Font = new System.Drawing.Font("Papyrus", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSnooze.ForeColor = System.Drawing.Color.MintCream;
            this.btnSnooze.Location = new System.Drawing.Point(245, 216);
            this.btnSnooze.Name = "btnSnooze";
            this.btnSnooze.Size = new System.Drawing.Size(128, 23);
            this.btnSnooze.TabIndex = 7;
            this.btnSnooze.Text = "Snooooze";
            this.btnSnooze.UseVisualStyleBackColor = false;
            this.btnSnooze.Click += new System.EventHandler(this.btnSnooze_Click);
            // 
            // lblAlarmStatus
            // 
            this.lblAlarmStatus.BackColor = System.Drawing.Color.YellowGreen;
            this.lblAlarmStatus.Font = new System.Drawing.Font("Papyrus", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAlarmStatus.Location = new System.Drawing.Point(400, 240);
            this.lblAlarmStatus.Name = "lblAlarmStatus";
            this.lblAlarmStatus.Size = new System.Drawing.Size(136, 23);
            this.lblAlarmStatus.TabIndex = 8;
            this.lblAlarmStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbBoxDay
            // 
            this.cmbBoxDay.BackColor = System.Drawing.Color.YellowGreen;
            this.cmbBoxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxDay.Font = new System.Drawing.Font("Papyrus", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbBoxDay.Location = new System.Drawing.Point(135, 168);
            this.cmbBoxDay.Name = "cmbBoxDay";
            this.cmbBoxDay.Size = new System.Drawing.Size(85, 27);
            this.cmbBoxDay.TabIndex = 10;
            // 
            // countdownTimer
            // 
            this.countdownTimer.Tick += new System.EventHandler(this.countdownTimer_tick);
            // 
            // lblCountDown
            // 
            this.lblCountDown.BackColor = System.Drawing.Color.Transparent;
            this.lblCountDown.Font = new System.Drawing.Font("Papyrus", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCountDown.ForeColor = System.Drawing.Color.MintCream;
            this.lblCountDown.Location = new System.Drawing.Point(59, 102);
            this.lblCountDown.Name = "lblCountDown";
            this.lblCountDown.Size = new System.Drawing.Size(477, 56);
            this.lblCountDown.TabIndex = 12;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuOptions});
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 0;
            this.mnuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuPicsLoader,
            this.mnuSnooze,
            this.mnuLayout});
            this.mnuOptions.Text = "Optionen";
            // 
            // mnuPicsLoader
            // 
            this.mnuPicsLoader.Index = 0;
            this.mnuPicsLoader.Text = "Bilder";
            this.mnuPicsLoader.Click += new System.EventHandler(this.mnuPicsLoader_Click);
            // 
            // mnuSnooze
            // 
            this.mnuSnooze.Index = 1;
            this.mnuSnooze.Text = "Snooooooze";
            this.mnuSnooze.Click += new System.EventHandler(this.mnuSnooze_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.YellowGreen;
            this.btnStop.Font = new System.Drawing.Font("Papyrus", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(8, 240);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(57, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // mnuLayout
            // 
            this.mnuLayout.Index = 2;
            this.mnuLayout.Text = "Layout";
            this.mnuLayout.Click += new System.EventHandler(this.mnuLayout_Click);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 266);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblCountDown);
            this.Controls.Add(this.cmbBoxDay);
            this.Controls.Add(this.lblAlarmStatus);
            this.Controls.Add(this.btnSnooze);
            this.Controls.Add(this.lblAlarmTime);
            this.Controls.Add(this.btnSetAlarm);
            this.Controls.Add(this.lblCurrentTime);
            this.Controls.Add(this.cmbSec);
            this.Controls.Add(this.cmbBoxMin);
            this.Controls.Add(this.cmbBoxHours);
            this.Controls.Add(this.btnPlay);
            this.ForeColor = System.Drawing.Color.MintCream;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SharpAlarm";
            this.ResumeLayout(false);

        }       

        /// <summary>
        /// When the picture handler reports stretching, the image is drawn over the form's full
        /// Width and Height with low-quality interpolation. Otherwise the base class paints the
        /// image in its normal layout.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
            //Wenn ein Hintergrundbild festgelegt ist dieses zeichnen, sonst die
            //Standard-OnPaintBackground aufrufen
            if (this.BackgroundImage != null)
            {
                if (_ph.IsPictureStretched == true)
                {
                    pevent.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                    pevent.Graphics.Clear(this.BackColor);
                    pevent.Graphics.DrawImage(this.BackgroundImage, 0, 0, this.Width, this.Height);
                }
                else
                {
                    pevent.Graphics.Clear(this.BackColor);
                    // This branch reads _ph.BackImage, so it relies on BackImage being non-null
                    // whenever a background image is shown.
                    this.BackgroundImage = _ph.BackImage.BitMap;
                    base.OnPaintBackground(pevent);
                }
            }
            else
            {
                base.OnPaintBackground(pevent);
            }
        }
       
        /// <summary>
        /// Die vollen Stunden ausgeben lassen
        /// </summary>
        private void addHours()
        {      
            // Adds the hours 0 to 23, so each item's index equals its hour. setAlarm reads the
            // hour straight from SelectedIndex.
            byte limit = 24;
     
            for(byte i = 0; i < limit; i++)
            {
                string HourValue = Convert.ToString(i);
                cmbBoxHours.Items.Add(HourValue);                       
            }                    
        }

        /// <summary>
        /// Minuten und Sekunden ausgeben lassen
        /// </summary>
        private void addRest()
        {
            // Fills the minute and second boxes with 0 to 59, where index equals value. The day
            // box gets two entries, today at index 0 and tomorrow at index 1. setAlarm adds a day
            // for index 1.
            byte i;
            byte limit = 60;
            for(i=0; i < limit; i++)
            {
                string Value = Convert.ToString(i);
                cmbBoxMin.Items.Add(Value);
                cmbSec.Items.Add(Value);
            }

            string Day = _resMgr.GetString("Today");
            cmbBoxDay.Items.Add(Day);
            
            Day = _resMgr.GetString("Tomorrow");
            cmbBoxDay.Items.Add(Day);
        }

        /// <summary>
        /// Die Defaultwerte, die in den Comboboxen stehen sollen, setzen
        /// </summary>
        private void setDefault()
        {
            
            cmbBoxHours.SelectedIndex = 0;
            cmbBoxMin.SelectedIndex = 0;
            cmbSec.SelectedIndex = 0;
            cmbBoxDay.SelectedIndex = 0;
        }

        #region clockTimer
        
        /// <summary>
        /// Runs every 1000 ms and rebuilds the label from the localized prefix and DateTime.Now.
        /// </summary>
        private void clocktimer_tick(object sender, EventArgs e)
        {
            DateTime CurrentTime = DateTime.Now;
            lblCurrentTime.Text = _currentTimeText + Convert.ToString(CurrentTime);

           
            
        }
        #endregion

        private void btnSetAlarm_Click(object sender, System.EventArgs e)
        {
            // False means the time comes from the combo boxes rather than from the snooze length.
            setAlarm(false);
        }

        #region alarmTimer
        
        /// <summary>
        /// Überprüft kontinuierlich ob die eingestellte Zeit bereits gekommen ist,
        /// wenn ja kann die ausgesuchte Mucke gestartet werden.
        /// </summary>
        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            
            DateTime CurrentTime = DateTime.Now;

            // Day, hour and minute are compared. With the 5000 ms interval the alarm starts on one
            // of the ticks inside the chosen minute of the chosen day. The IsPlaying check keeps
            // later ticks in that minute from calling Play again.
            if (_alarmClock.AlarmTime.Date == CurrentTime.Date
                && _alarmClock.AlarmTime.Hour == CurrentTime.Hour
                && _alarmClock.AlarmTime.Minute == CurrentTime.Minute && !_player.IsPlaying)
            {
                // The player is opened only when it is not already running, then started.
                if (!_player.IsPlayerRunning())
                {     
                    _player.Open();                    
                }
                _player.Play();   
            }
            else if (_player.IsPlaying)
            {
                //Abhängig davon ob der Automatische Snooze aktiv ist soll der Snooze einmalig
                //für die eingestellte Zeit angewendet werden
                if (_alarmClock.SnoozeSetting.IsSnoozeAutomatic && _alarmClock.SnoozeCounter < 1)
                {
                    // Reached only while music plays and no snooze has happened yet, since the
                    // counter is below 1. A manual snooze also raises the counter, so after one
                    // the automatic snooze no longer fires. Like the start check, this compares to
                    // the minute.
                    if (_alarmClock.TimeToStop.Date == CurrentTime.Date
                        && _alarmClock.TimeToStop.Hour == CurrentTime.Hour
                        && _alarmClock.TimeToStop.Minute == CurrentTime.Minute)
                    {
                        _player.Stop();
                        // The timer is stopped first. setAlarm(true) restarts it with the alarm
                        // moved to now plus the snooze length.
                        alarmTimer.Stop();
                        setAlarm(true);
                        _alarmClock.SnoozeCounter += 1;
                    }
                }
            }
        }
        #endregion
        
        #region btnSnooze_Click
        /// <summary>
        /// Does nothing unless music is playing.
        /// </summary>
        private void btnSnooze_Click(object sender, System.EventArgs e)
        {
            if (!_player.IsPlaying)
                return;

            _alarmClock.SnoozeCounter += 1;
            alarmTimer.Stop();
            // Example: pressed at 07:00:30 with a snooze length of 5 gives 07:05:30. The tick then
            // starts the music again during minute 07:05.
            _alarmClock.AlarmTime = DateTime.Now;
            _alarmClock.AlarmTime = _alarmClock.AlarmTime.AddMinutes(_alarmClock.SnoozeSetting.SnoozeLength);
            // Replaces the alarm label prefix with the snooze text for the rest of the session.
            // Later calls to setAlarm also use it.
            _alarmTimetext = _snoozeText;
            lblAlarmTime.Text = _alarmTimetext + Convert.ToString(_alarmClock.AlarmTime);
            _player.Stop();
            alarmTimer.Start();
            
            // Calls VolumeUp 30 times on the player after stopping it.
            for (int i = 0; i < 30; i++)
                _player.VolumeUp();              
            return;
            
        }
        #endregion

        #region Menuesteuerung

        /// <summary>
        /// The dialog gets the handler, the player, the resx path and the resource table. After the
        /// modal dialog closes, the handler's image becomes the background and the resx file is
        /// read again.
        /// </summary>
        private void mnuPicsLoader_Click(object sender, System.EventArgs e)
        {
            //Lade das Formular in dem Bilder geladen bzw. verwaltet werden
            PictureForm pictureForm = new PictureForm(_ph, this, _player, _resPath, _resourceValues);
            pictureForm.ShowDialog();  
                        
            if (_ph.BackImage != null)
                this.BackgroundImage = _ph.BackImage.BitMap;

            initSystemResources();
        }

        private void mnuSnooze_Click(object sender, System.EventArgs e)
        {
            // Passes the shared AlarmClock, so snooze settings edited in the dialog apply to it
            // directly.
            SnoozeForm snoozeForm = new SnoozeForm(this, _alarmClock, _player);
            snoozeForm.ShowDialog();
        }
        #endregion

        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            // Starts playback without the IsPlayerRunning and Open steps that the alarm tick
            // performs.
            _player.Play();
        }

        #region  cmbSec_Click & cmbSec_KeyPress

        /// <summary>
        /// Seconds cannot be chosen: any click shows a message and resets the box to 0, which
        /// matches Sec = 0 in setAlarm.
        /// </summary>
        private void cmbSec_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(_errorSecond);
            cmbSec.SelectedIndex = 0;
        }

        /// <summary>
        /// Any key press in the seconds box is handled the same way as a click.
        /// </summary>
        private void cmbSec_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MessageBox.Show(_errorSecond);
            cmbSec.SelectedIndex = 0;
        }
        #endregion       

        
        /// <summary>
        /// Das Wecksignal wird eingestellt
        /// </summary>
        /// <param name="isSnoozing">Ist true wenn Snooze aktiviert wird</param>
        private void setAlarm(bool isSnoozing)
        {
            // Example: at 22:10 choosing 6 and 30 with tomorrow builds today 06:30 plus one day.
            // The difference is about 8 h 20 min, so the alarm is accepted. With today, the
            // difference is negative and the time is rejected.
            DateTime CurrentTime = DateTime.Now;

            int Year = CurrentTime.Year;
            int Month = CurrentTime.Month;
            int Day = CurrentTime.Day;
            int Sec = 0;

            // The index is used as the hour and minute because the item lists start at 0 with step
            // 1.
            int Hour = cmbBoxHours.SelectedIndex;
            int Minute = cmbBoxMin.SelectedIndex;


            if (isSnoozing)
            {
                // The snooze path ignores the combo boxes and sets the alarm to now plus the
                // snooze length.
                _alarmClock.AlarmTime = DateTime.Now;
                _alarmClock.AlarmTime = _alarmClock.AlarmTime.AddMinutes(_alarmClock.SnoozeSetting.SnoozeLength);
            }
            else
            {
                _alarmClock.AlarmTime = new DateTime(Year, Month, Day, Hour, Minute, Sec);

                if (cmbBoxDay.SelectedIndex == 1)
                    _alarmClock.AlarmTime = _alarmClock.AlarmTime.AddDays(1);                
            }


            //Alarm kann nicht in der Vergangenheit liegen. Vergangenheit ist 0:0:0:-n                    
            TimeSpan Past = TimeSpan.Zero;         
            TimeSpan Future = _alarmClock.AlarmTime - CurrentTime;

            // This check comes after AlarmTime has been assigned. If the player is not running,
            // the status is set to inactive and the method returns with AlarmTime already changed.
            if (!_player.IsPlayerRunning())
            {
                //Fehlermeldung wenn Winamp nicht läuft
                MessageBox.Show(_errorNoWinamp);
                lblAlarmStatus.BackColor = Color.Red;
                lblAlarmStatus.ForeColor = Color.White;
                lblAlarmStatus.Text = _resMgr.GetString("MainForm_AlarmInactive");
                _alarmClock.AlarmIsSet = false;
                return;
            }

            // Zero counts as past too, so an alarm equal to the current moment is rejected. In
            // that case AlarmIsSet and the status label are left unchanged.
            if (Past >= Future)
            {
                MessageBox.Show(_errorWrongTime);
            }
            else
            {
                alarmTimer.Start();

                lblAlarmTime.Text = _alarmTimetext + Convert.ToString(_alarmClock.AlarmTime);
                lblAlarmStatus.BackColor = Color.YellowGreen;
                lblAlarmStatus.ForeColor = Color.MintCream;
                lblAlarmStatus.Text = _resMgr.GetString("MainForm_AlarmActive");
                countdownTimer.Interval = 1000;
                // Stopping before starting restarts the countdown cleanly when an alarm is set
                // again.
                countdownTimer.Stop();
                countdownTimer.Start();
                _alarmClock.AlarmIsSet = true;
                
            }
        }

        /// <summary>
        /// Stops playback and calls addPlayList on the player. It halts both the alarm and
        /// countdown timers while the clock timer keeps running.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            _player.Stop();
            _player.addPlayList();
            alarmTimer.Stop();
            countdownTimer.Stop();
            _countdowntimerText = _goodMorning;
            lblCountDown.Text = _countdowntimerText;
        }

        /// <summary>
        /// After AlarmTime has passed the span is negative and is shown with a leading minus until
        /// btnStop stops this timer.
        /// </summary>
        private void countdownTimer_tick(object sender, System.EventArgs e)
        {
            DateTime CurrentTime = DateTime.Now;

            TimeSpan t = _alarmClock.AlarmTime.Subtract(CurrentTime);
            // Rebuilding the span from Days, Hours, Minutes and Seconds drops the milliseconds.
            // For example, 1.02:03:04.5 shows as 1.02:03:04.
            t = new TimeSpan(t.Days, t.Hours, t.Minutes, t.Seconds);
            lblCountDown.Text = Convert.ToString(t);

            // The localized text is looked up again on every one-second tick.
            _countdowntimerText = _resMgr.GetString("MainForm_CountDownText");

            // For "de-DE" the text comes before the span. For any other language ID it follows the
            // span.
            if (_player.CurrentLanguageID == "de-DE")
                lblCountDown.Text = _countdowntimerText + " " + Convert.ToString(t);
            else
                lblCountDown.Text = Convert.ToString(t) + " " + _countdowntimerText;
        }

        #region mnuLayout_Click

        /// <summary>
        /// Öffnet die Layoutseite auf der Farbeinstellungen getätigt werden können
        /// </summary>
        private void mnuLayout_Click(object sender, System.EventArgs e)
        {
            // The dialog gets the resx path, the resource table, the language ID and the current
            // colors.
            LayoutForm layoutform = new LayoutForm(_resPath, _resourceValues, _player.CurrentLanguageID, _currentTimeColor, _alarmTimeColor, _countdownColor, _dropdownBgColor, _dropdownForeColor,
                _buttonBgColor, _buttonForeColor);
            layoutform.ShowDialog();
           
            // After the modal dialog closes, the file is read again and then applied. initColors
            // must follow initSystemResources or it would apply the old colors.
            initSystemResources();
            initColors();
        }

        #endregion     
       
        #endregion
    }
}
