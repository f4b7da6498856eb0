/*
 * Edits an AlarmClock's snooze settings in place. The three-argument constructor translates the
 * captions for the Player's language and copies the current settings into the controls. The
 * automatic-snooze checkbox writes to the settings on every change. Length and time are copied
 * back only when the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SharpAlarm.Logic;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace SharpAlarm.GUI
{
	public class SnoozeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Form		_callerform;
		private System.Windows.Forms.CheckBox	chBoxAutomaticSnooze;
		private System.Windows.Forms.Label		lblSnoozeLength;
		private System.Windows.Forms.NumericUpDown numSnoozeLength;
		private System.Windows.Forms.Label		lblSnoozeTime;
		private System.Windows.Forms.NumericUpDown numSnoozeTime;
		private AlarmClock _alarmClock;
		private ResourceManager _resMgr;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SnoozeForm()
		{
			InitializeComponent();
		}

		public SnoozeForm(System.Windows.Forms.Form callerform, SharpAlarm.Logic.AlarmClock alarmClock, Logic.Player player)
		{
			InitializeComponent();
			_callerform = callerform;
			_alarmClock = alarmClock;

			
			// Has to run after InitializeComponent, because it sets text on the controls created
			// there.
			initLanguage(player.CurrentLanguageID);

			// If this changes Checked, CheckedChanged fires and writes the same value back to the
			// settings.
			if(_alarmClock.SnoozeSetting.IsSnoozeAutomatic)
				chBoxAutomaticSnooze.Checked = true;
			else
				chBoxAutomaticSnooze.Checked = false;

			// NumericUpDown.Value throws if the value is outside Minimum..Maximum, which is 1 to
			// 30 for the length and the default 0 to 100 for the time; the defaults of 5 and 3
			// fit.
			numSnoozeLength.Value = _alarmClock.SnoozeSetting.SnoozeLength;
			numSnoozeTime.Value = _alarmClock.SnoozeSetting.SnoozeTime;

		}

		private void initLanguage(string langID)
		{
			try
			{
				_resMgr = new ResourceManager("SharpAlarm.ReStrings", typeof(SnoozeForm).Assembly);
				// Sets the UI culture for the whole thread, so later resource lookups on this
				// thread also resolve in this language.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
				this.Text = _resMgr.GetString("SnoozeForm_Caption");
			
				lblSnoozeLength.Text	= _resMgr.GetString("SnoozeForm_LblSnoozeLength");
				lblSnoozeTime.Text		= _resMgr.GetString("SnoozeForm_LblSnoozeTime");
				chBoxAutomaticSnooze.Text = _resMgr.GetString("SnoozeForm_ChkAutomaticSnooze");	
			}
			catch(Exception e)
			{
				// A missing resource, an unknown culture name or a null langID lands here, and the
				// controls keep their designer texts from that point on.
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chBoxAutomaticSnooze = new System.Windows.Forms.CheckBox();
			this.lblSnoozeLength = new System.Windows.Forms.Label();
			this.numSnoozeLength = new System.Windows.Forms.NumericUpDown();
			this.lblSnoozeTime = new System.Windows.Forms.Label();
			this.numSnoozeTime = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numSnoozeLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSnoozeTime)).BeginInit();
			this.SuspendLayout();
			// 
			// chBoxAutomaticSnooze
			// 
			this.chBoxAutomaticSnooze.Location = new System.Drawing.Point(5, 70);
			this.chBoxAutomaticSnooze.Name = "chBoxAutomaticSnooze";
			this.chBoxAutomaticSnooze.Size = new System.Drawing.Size(136, 24);
			this.chBoxAutomaticSnooze.TabIndex = 0;
			this.chBoxAutomaticSnooze.Text = "automatisch snoozen";
			this.chBoxAutomaticSnooze.CheckedChanged += new System.EventHandler(this.chBoxAutomaticSnooze_CheckedChanged);
			// 
			// lblSnoozeLength
			// 
			this.lblSnoozeLength.AutoSize = true;
			this.lblSnoozeLength.Location = new System.Drawing.Point(5, 10);
			this.lblSnoozeLength.Name = "lblSnoozeLength";
			this.lblSnoozeLength.Size = new System.Drawing.Size(67, 13);
			this.lblSnoozeLength.TabIndex = 1;
			this.lblSnoozeLength.Text = "Snooze-Zeit:";
			// 
			// numSnoozeLength
			// 
			this.numSnoozeLength.Location = new System.Drawing.Point(85, 10);
			this.numSnoozeLength.Maximum = new System.Decimal(new int[] {
																			30,
																			0,
																			0,
																			0});
			this.numSnoozeLength.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.numSnoozeLength.Name = "numSnoozeLength";
			this.numSnoozeLength.Size = new System.Drawing.Size(48, 20);
			this.numSnoozeLength.TabIndex = 2;
			this.numSnoozeLength.Value = new System.Decimal(new int[] {
																		  5,
																		  0,
																		  0,
																		  0});
			this.numSnoozeLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numSnoozeLength_KeyDown);
			// 
			// lblSnoozeTime
			// 
			this.lblSnoozeTime.AutoSize = true;
			this.lblSnoozeTime.Location = new System.Drawing.Point(5, 40);
			this.lblSnoozeTime.Name = "lblSnoozeTime";
			this.lblSnoozeTime.Size = new System.Drawing.Size(35, 13);
			this.lblSnoozeTime.TabIndex = 3;
			this.lblSnoozeTime.Text = "label1";
			// 
			// numSnoozeTime
			// 
			this.numSnoozeTime.Location = new System.Drawing.Point(85, 40);
			this.numSnoozeTime.Name = "numSnoozeTime";
			this.numSnoozeTime.Size = new System.Drawing.Size(45, 20);
			this.numSnoozeTime.TabIndex = 4;
			// 
			// SnoozeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(189, 106);
			this.Controls.Add(this.numSnoozeTime);
			this.Controls.Add(this.lblSnoozeTime);
			this.Controls.Add(this.numSnoozeLength);
			this.Controls.Add(this.lblSnoozeLength);
			this.Controls.Add(this.chBoxAutomaticSnooze);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SnoozeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SnoozeForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SnoozeForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.numSnoozeLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSnoozeTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void numSnoozeLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyDown fires for every key pressed in the box, so each keystroke shows this message
			// and resets the length to DefaultSnoozeLength, which is 5 unless it has been changed.
			MessageBox.Show(_resMgr.GetString("SnoozeForm_Error"));
			numSnoozeLength.Value = _alarmClock.SnoozeSetting.DefaultSnoozeLength;
			numSnoozeLength.Invalidate();
		}

		private void chBoxAutomaticSnooze_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chBoxAutomaticSnooze.Checked)
				_alarmClock.SnoozeSetting.IsSnoozeAutomatic = true;
			else
				_alarmClock.SnoozeSetting.IsSnoozeAutomatic = false;
		}

		private void SnoozeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close, whatever the reason. The decimal values have no fraction at the
			// default of zero decimal places, so the int cast keeps them whole.
			_alarmClock.SnoozeSetting.SnoozeLength = (int)numSnoozeLength.Value;
			_alarmClock.SnoozeSetting.SnoozeTime = (int)numSnoozeTime.Value;
		}
	}
}
