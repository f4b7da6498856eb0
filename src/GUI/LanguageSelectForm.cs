/*
 * Starts the application with a small language picker. Pressing Select builds a Player, stores the
 * chosen list index in it and opens MainForm with this form and that Player. This form is then
 * hidden instead of closed. The order of the items in the combo box has to match the index mapping
 * in Player.SetLanguage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SharpAlarm.Logic;

namespace SharpAlarm.GUI
{
	public class LanguageSelectForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLanguageText;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Button btnSelectLanguage;
		private System.ComponentModel.IContainer components = null;

		private Player _player = null;

		public LanguageSelectForm()
		{
			InitializeComponent();
			initLanguages();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new LanguageSelectForm());
		}

		private void initLanguages()
		{
			cmbLanguage.Items.Add("English");
			cmbLanguage.Items.Add("Svenska");
			cmbLanguage.Items.Add("Deutsch");
			// Index 0 preselects English, so the button works without the user touching the list.
			cmbLanguage.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblLanguageText = new System.Windows.Forms.Label();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.btnSelectLanguage = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLanguageText
			// 
			this.lblLanguageText.AutoSize = true;
			this.lblLanguageText.Location = new System.Drawing.Point(12, 24);
			this.lblLanguageText.Name = "lblLanguageText";
			this.lblLanguageText.Size = new System.Drawing.Size(55, 13);
			this.lblLanguageText.TabIndex = 0;
			this.lblLanguageText.Text = "Language";
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Location = new System.Drawing.Point(75, 21);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(121, 21);
			this.cmbLanguage.TabIndex = 1;
			// 
			// btnSelectLanguage
			// 
			this.btnSelectLanguage.Location = new System.Drawing.Point(12, 48);
			this.btnSelectLanguage.Name = "btnSelectLanguage";
			this.btnSelectLanguage.Size = new System.Drawing.Size(75, 23);
			this.btnSelectLanguage.TabIndex = 2;
			this.btnSelectLanguage.Text = "Select";
			this.btnSelectLanguage.UseVisualStyleBackColor = true;
			this.btnSelectLanguage.Click += new System.EventHandler(this.btnSelectLanguage_Click);
			// 
			// LanguageSelectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(211, 91);
			this.Controls.Add(this.btnSelectLanguage);
			this.Controls.Add(this.cmbLanguage);
			this.Controls.Add(this.lblLanguageText);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LanguageSelectForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select language";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnSelectLanguage_Click(object sender, EventArgs e)
		{
			// Nothing is selected, so no Player or MainForm is created.
			if(cmbLanguage.SelectedIndex == -1)
				return;
			
			_player = new Player();
			_player.SetLanguage(cmbLanguage.SelectedIndex);

			MainForm f = new MainForm(this, _player);
			f.Show();
			// Application.Run ends the message loop when its main form closes, so hiding keeps the
			// application alive while MainForm is shown.
			this.Hide();
		}
	}
}
