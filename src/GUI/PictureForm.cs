using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using Microsoft.Win32;

using SharpAlarm.Logic;

namespace SharpAlarm.GUI
{
	/// <summary>
	/// This form represents the pictures and its a picture changer
	/// </summary>
	public class PictureForm : System.Windows.Forms.Form
	{
		private PictureHandler _ph;
		private Form _callerform;
		private ResourceManager _resMgr;
		private Player _player;
		private string _resPath;
		private Hashtable _resourceValues;
		private string _defaultBgImagePath;

		private System.Windows.Forms.GroupBox grBoxBackground;
		private System.Windows.Forms.Label lblCurrentBackgroundText;
		private System.Windows.Forms.Button btnChangeBackground;
		private System.Windows.Forms.Label lblCurrentBackground;
		private System.Windows.Forms.PictureBox picBoxBackground;
		private System.Windows.Forms.OpenFileDialog openFileDialogBackground;
		private System.Windows.Forms.CheckBox checkBoxStretch;
		private System.Windows.Forms.Button btnSetDefault;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// just for the Designer
		/// </summary>
		public PictureForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The constructor for an active object
		/// </summary>
		/// <param name="ph">the picturehandler (containeing every picture for the background)</param>
		/// <param name="callerForm">the mainform should be here</param>
		/// <param name="player">the player object for playing the music</param>
		/// <param name="resPath">the path to the strings used for internationalisation</param>
		/// <param name="resourceValues">the values used for international strings</param>
		public PictureForm(PictureHandler ph, Form callerForm, Player player, string resPath, Hashtable resourceValues)
		{
			InitializeComponent();

			_callerform             = callerForm;
			_ph                     = ph;
			_player                 = player;
			_resPath                = resPath;
			_resourceValues         = resourceValues;
			
			initLanguage(_player.CurrentLanguageID);
			
			if(_ph.BackImage != null)
			{
				picBoxBackground.Image  = _ph.BackImage.BitMap;
				lblCurrentBackground.Text = ph.BackImage.FileName;
			}
			if(_ph.IsPictureStretched)
			{
				checkBoxStretch.Checked = true;
				picBoxBackground.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			else
			{
				checkBoxStretch.Checked = false;
				picBoxBackground.SizeMode = PictureBoxSizeMode.Normal;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.grBoxBackground = new System.Windows.Forms.GroupBox();
			this.btnSetDefault = new System.Windows.Forms.Button();
			this.checkBoxStretch = new System.Windows.Forms.CheckBox();
			this.lblCurrentBackground = new System.Windows.Forms.Label();
			this.btnChangeBackground = new System.Windows.Forms.Button();
			this.lblCurrentBackgroundText = new System.Windows.Forms.Label();
			this.picBoxBackground = new System.Windows.Forms.PictureBox();
			this.openFileDialogBackground = new System.Windows.Forms.OpenFileDialog();
			this.grBoxBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxBackground)).BeginInit();
			this.SuspendLayout();
			// 
			// grBoxBackground
			// 
			this.grBoxBackground.Controls.Add(this.btnSetDefault);
			this.grBoxBackground.Controls.Add(this.checkBoxStretch);
			this.grBoxBackground.Controls.Add(this.lblCurrentBackground);
			this.grBoxBackground.Controls.Add(this.btnChangeBackground);
			this.grBoxBackground.Controls.Add(this.lblCurrentBackgroundText);
			this.grBoxBackground.Controls.Add(this.picBoxBackground);
			this.grBoxBackground.Location = new System.Drawing.Point(5, 5);
			this.grBoxBackground.Name = "grBoxBackground";
			this.grBoxBackground.Size = new System.Drawing.Size(280, 320);
			this.grBoxBackground.TabIndex = 0;
			this.grBoxBackground.TabStop = false;
			this.grBoxBackground.Text = "Hintergrundbild";
			// 
			// btnSetDefault
			// 
			this.btnSetDefault.AutoSize = true;
			this.btnSetDefault.Location = new System.Drawing.Point(140, 120);
			this.btnSetDefault.Name = "btnSetDefault";
			this.btnSetDefault.Size = new System.Drawing.Size(120, 25);
			this.btnSetDefault.TabIndex = 4;
			this.btnSetDefault.Text = "button1";
			this.btnSetDefault.UseVisualStyleBackColor = true;
			this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
			// 
			// checkBoxStretch
			// 
			this.checkBoxStretch.Location = new System.Drawing.Point(5, 90);
			this.checkBoxStretch.Name = "checkBoxStretch";
			this.checkBoxStretch.Size = new System.Drawing.Size(112, 24);
			this.checkBoxStretch.TabIndex = 3;
			this.checkBoxStretch.Text = "Größe anpassen";
			this.checkBoxStretch.CheckedChanged += new System.EventHandler(this.checkBoxStretch_Changed);
			// 
			// lblCurrentBackground
			// 
			this.lblCurrentBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCurrentBackground.AutoSize = true;
			this.lblCurrentBackground.Location = new System.Drawing.Point(144, 32);
			this.lblCurrentBackground.Name = "lblCurrentBackground";
			this.lblCurrentBackground.Size = new System.Drawing.Size(0, 13);
			this.lblCurrentBackground.TabIndex = 2;
			// 
			// btnChangeBackground
			// 
			this.btnChangeBackground.Location = new System.Drawing.Point(140, 90);
			this.btnChangeBackground.Name = "btnChangeBackground";
			this.btnChangeBackground.Size = new System.Drawing.Size(120, 25);
			this.btnChangeBackground.TabIndex = 1;
			this.btnChangeBackground.Text = "Hintergrund ändern";
			this.btnChangeBackground.Click += new System.EventHandler(this.btnChangeBackground_Click);
			// 
			// lblCurrentBackgroundText
			// 
			this.lblCurrentBackgroundText.Location = new System.Drawing.Point(5, 30);
			this.lblCurrentBackgroundText.Name = "lblCurrentBackgroundText";
			this.lblCurrentBackgroundText.Size = new System.Drawing.Size(112, 23);
			this.lblCurrentBackgroundText.TabIndex = 0;
			this.lblCurrentBackgroundText.Text = "aktueller Hintergrund";
			// 
			// picBoxBackground
			// 
			this.picBoxBackground.Location = new System.Drawing.Point(16, 168);
			this.picBoxBackground.Name = "picBoxBackground";
			this.picBoxBackground.Size = new System.Drawing.Size(224, 136);
			this.picBoxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBoxBackground.TabIndex = 2;
			this.picBoxBackground.TabStop = false;
			// 
			// PictureForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(297, 337);
			this.Controls.Add(this.grBoxBackground);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PictureForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bilder";
			this.grBoxBackground.ResumeLayout(false);
			this.grBoxBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxBackground)).EndInit();
			this.ResumeLayout(false);
        }
		#endregion


		/// <summary>
		/// fills all the labels of the GUI-components with
		/// the right language values
		/// </summary>
		/// <param name="langID">the language id</param>
		private void  initLanguage(string langID)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
				_resMgr = new ResourceManager("SharpAlarm.ReStrings", typeof(PictureForm).Assembly);

				this.Text						    = _resMgr.GetString("PictureForm_Caption");
				this.grBoxBackground.Text			= _resMgr.GetString("PictureForm_GrpPicture");
				this.lblCurrentBackgroundText.Text	= _resMgr.GetString("PictureForm_LblCurrentBackgroundText");
				this.btnChangeBackground.Text		= _resMgr.GetString("PictureForm_BtnChangePicture");
				this.btnSetDefault.Text				= _resMgr.GetString("PictureForm_BtnSetDefault");
				this.checkBoxStretch.Text			= _resMgr.GetString("PictureForm_ChkStretch");
				this.openFileDialogBackground.Title = _resMgr.GetString("PictureForm_OpenFile");
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}

		}
		/// <summary>
		/// this event fetches the path to the selected picture
		/// and loads the picture as a GDI object into the GUI
		/// and into the PictureHandler the as new background
		/// </summary>
		private void btnChangeBackground_Click(object sender, System.EventArgs e)
		{
			this.openFileDialogBackground.Filter = "JPG files(*.jpg)|*.jpg";

			if(openFileDialogBackground.ShowDialog() == DialogResult.OK)
			{

				string imagePath = openFileDialogBackground.FileName;
				Bitmap pic;
				try
				{
					pic = new Bitmap(imagePath);
				}
				catch(ArgumentException ex)
				{
					// Not a picture: the message is shown and the background stays.
					MessageBox.Show(ex.Message);
					return;
				}
				_defaultBgImagePath = Path.GetFullPath(imagePath);
				Picture pb		 = new Picture(pic, imagePath);
				_ph.BackImage	 = pb;

				picBoxBackground.Image    = _ph.BackImage.BitMap;
				lblCurrentBackground.Text = _ph.BackImage.FileName;
                
				_callerform.BackgroundImage = _ph.BackImage.BitMap;
				_callerform.Refresh();
			}
		}
		/// <summary>
		/// event that says that the user canged the picture size
		/// </summary>
		private void checkBoxStretch_Changed(object sender, System.EventArgs e)
		{
			
			if(checkBoxStretch.Checked)
			{
				this.picBoxBackground.SizeMode = PictureBoxSizeMode.StretchImage;
				_ph.IsPictureStretched = true;
			}
			else
			{
				this.picBoxBackground.SizeMode = PictureBoxSizeMode.Normal;
				_ph.IsPictureStretched = false;
			}

			_callerform.Refresh();

		}
		/// <summary>
		/// writes the path to the selected picture to the ResourceFile
		/// so that the user needs not to select a picture everytime
		/// the application starts
		/// </summary>
		private void btnSetDefault_Click(object sender, System.EventArgs e)
		{
			if(_ph.BackImage != null && _defaultBgImagePath != null)
			{
				// put the location into the values
				_resourceValues["defaultBackgroundFile"] = _defaultBgImagePath;
			
				ResXResourceWriter resWriter = new ResXResourceWriter(_resPath);
				IDictionaryEnumerator dicEnumerator = _resourceValues.GetEnumerator();

				while (dicEnumerator.MoveNext())
				{
					resWriter.AddResource(dicEnumerator.Key.ToString(), dicEnumerator.Value.ToString()); 
				}

				resWriter.Generate();
				resWriter.Close();
			}
		}
	}
}
