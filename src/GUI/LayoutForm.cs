/*
 * Shows seven color swatches for the display's labels, time boxes and buttons, lets the user
 * change each one by clicking it, and saves the colors when the form closes. The constructor
 * stores the incoming colors, builds the controls, and then fills in localized captions and sample
 * texts from the embedded string resources. A clicked swatch opens a color dialog seeded with its
 * current color, and the swatch's BackColor holds the choice until closing. Closing any way except
 * Cancel copies the swatch colors back into the fields, writes them as strings into the caller's
 * hashtable, and rewrites the whole resx file at the given path from that table.
 */
#region Using directives

using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Collections;
using System.Reflection;

#endregion

namespace SharpAlarm.GUI
{
    /// <summary>
    /// This form is used to change the layout of the display.
    /// </summary>
    public class LayoutForm : System.Windows.Forms.Form
    {
        // required designer variable

        private System.ComponentModel.IContainer components = null;

        // private variables


        private System.Windows.Forms.GroupBox grpLabels;
        private System.Windows.Forms.GroupBox grpDropDown;
        private System.Windows.Forms.GroupBox grpButtons;
        private System.Windows.Forms.TextBox txtCurrentTimeText;
        private System.Windows.Forms.Label lblCountDownText;
        private System.Windows.Forms.Label lblAlarmTimeText;
        private System.Windows.Forms.Label lblCurrentTimeColor;
        private System.Windows.Forms.Label lblColorsText;
        private System.Windows.Forms.Label lblValuesText;
        private System.Windows.Forms.Label lblCountdownColor;
        private System.Windows.Forms.Label lblAlarmTimeColor;
        private System.Windows.Forms.TextBox txtCountdownText;
        private System.Windows.Forms.TextBox txtAlarmTimeText;
        private System.Windows.Forms.Label lblDropDownBackgroundColor;
        private System.Windows.Forms.Label lblDropDownForeColor;
        private System.Windows.Forms.Label lblDropDownBackgroundColorText;
        private System.Windows.Forms.Label lblDropDownForeColorText;
        private System.Windows.Forms.Label lblButtonBackgroundColor;
        private System.Windows.Forms.Label lblButtonForeColor;
        private System.Windows.Forms.Label lblButtonBackgroundColorText;
        private System.Windows.Forms.Label lblButtonForeColorText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblCurrentTimeText;
        /// <summary>
        /// Created in initLanguage and read again by initTextBoxes, so it must exist before the
        /// text boxes are filled.
        /// </summary>
        private ResourceManager _resMgr;
        /// <summary>
        /// Key/value table shared with the caller; writeResources overwrites seven color keys and
        /// then writes every entry back to the file, so the caller's table also sees the new
        /// values.
        /// </summary>
        Hashtable _resourceValues;
        /// <summary>
        /// Set to true only by Cancel; OnClosing reads it to decide whether to save.
        /// </summary>
        private bool _isCancelled;
        private string _languageID;
        private string _resPath;

        // these colors are the values when the layout form is opened
        Color _currentTimeColor;
        /// <summary>
        /// updateColorValues overwrites these on closing, so after a saving close they hold the
        /// chosen colors rather than the opening ones.
        /// </summary>
        Color _alarmTimeColor;
        Color _countdownColor;

        Color _dropdownForeColor;
        Color _dropdownBgColor;

        Color _buttonForeColor;
        Color _buttonBgColor;




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Color swatch labels are wired to ColorLabel_Click; their placeholder texts are cleared
        /// by initColorLabels, and the other placeholder captions are replaced by initLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLabels = new System.Windows.Forms.GroupBox();
            this.lblCountdownColor = new System.Windows.Forms.Label();
            this.lblAlarmTimeColor = new System.Windows.Forms.Label();
            this.lblCountDownText = new System.Windows.Forms.Label();
            this.lblAlarmTimeText = new System.Windows.Forms.Label();
            this.lblCurrentTimeColor = new System.Windows.Forms.Label();
            this.lblColorsText = new System.Windows.Forms.Label();
            this.lblValuesText = new System.Windows.Forms.Label();
            this.txtCurrentTimeText = new System.Windows.Forms.TextBox();
            this.txtCountdownText = new System.Windows.Forms.TextBox();
            this.txtAlarmTimeText = new System.Windows.Forms.TextBox();
            this.grpDropDown = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDropDownBackgroundColor = new System.Windows.Forms.Label();
            this.lblDropDownForeColorText = new System.Windows.Forms.Label();
            this.lblDropDownBackgroundColorText = new System.Windows.Forms.Label();
            this.lblDropDownForeColor = new System.Windows.Forms.Label();
            this.grpButtons = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblButtonBackgroundColor = new System.Windows.Forms.Label();
            this.lblButtonForeColorText = new System.Windows.Forms.Label();
            this.lblButtonBackgroundColorText = new System.Windows.Forms.Label();
            this.lblButtonForeColor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCurrentTimeText = new System.Windows.Forms.Label();
            this.grpLabels.SuspendLayout();
            this.grpDropDown.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpButtons.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLabels
            // 
            this.grpLabels.Controls.Add( this.tableLayoutPanel3 );
            this.grpLabels.Location = new System.Drawing.Point( 10, 1 );
            this.grpLabels.Name = "grpLabels";
            this.grpLabels.Size = new System.Drawing.Size( 256, 174 );
            this.grpLabels.TabIndex = 0;
            this.grpLabels.TabStop = false;
            this.grpLabels.Text = "Labels";
            // 
            // lblCountdownColor
            // 
            this.lblCountdownColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCountdownColor.Location = new System.Drawing.Point( 177, 116 );
            this.lblCountdownColor.Name = "lblCountdownColor";
            this.lblCountdownColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblCountdownColor.TabIndex = 10;
            this.lblCountdownColor.Text = "label8";
            this.lblCountdownColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // lblAlarmTimeColor
            // 
            this.lblAlarmTimeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmTimeColor.Location = new System.Drawing.Point( 177, 79 );
            this.lblAlarmTimeColor.Name = "lblAlarmTimeColor";
            this.lblAlarmTimeColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblAlarmTimeColor.TabIndex = 9;
            this.lblAlarmTimeColor.Text = "label7";
            this.lblAlarmTimeColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // lblCountDownText
            // 
            this.lblCountDownText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCountDownText.AutoSize = true;
            this.lblCountDownText.Location = new System.Drawing.Point( 3, 116 );
            this.lblCountDownText.Name = "lblCountDownText";
            this.lblCountDownText.Size = new System.Drawing.Size( 60, 13 );
            this.lblCountDownText.TabIndex = 6;
            this.lblCountDownText.Text = "countdown";
            // 
            // lblAlarmTimeText
            // 
            this.lblAlarmTimeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmTimeText.AutoSize = true;
            this.lblAlarmTimeText.Location = new System.Drawing.Point( 3, 79 );
            this.lblAlarmTimeText.Name = "lblAlarmTimeText";
            this.lblAlarmTimeText.Size = new System.Drawing.Size( 54, 13 );
            this.lblAlarmTimeText.TabIndex = 5;
            this.lblAlarmTimeText.Text = "alarm time";
            // 
            // lblCurrentTimeColor
            // 
            this.lblCurrentTimeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentTimeColor.Location = new System.Drawing.Point( 177, 39 );
            this.lblCurrentTimeColor.Name = "lblCurrentTimeColor";
            this.lblCurrentTimeColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblCurrentTimeColor.TabIndex = 4;
            this.lblCurrentTimeColor.Text = "label4";
            this.lblCurrentTimeColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // lblColorsText
            // 
            this.lblColorsText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColorsText.AutoSize = true;
            this.lblColorsText.Location = new System.Drawing.Point( 177, 6 );
            this.lblColorsText.Name = "lblColorsText";
            this.lblColorsText.Size = new System.Drawing.Size( 36, 13 );
            this.lblColorsText.TabIndex = 3;
            this.lblColorsText.Text = "Colors";
            // 
            // lblValuesText
            // 
            this.lblValuesText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValuesText.AutoSize = true;
            this.lblValuesText.Location = new System.Drawing.Point( 71, 6 );
            this.lblValuesText.Name = "lblValuesText";
            this.lblValuesText.Size = new System.Drawing.Size( 39, 13 );
            this.lblValuesText.TabIndex = 2;
            this.lblValuesText.Text = "Values";
            // 
            // txtCurrentTimeText
            // 
            this.txtCurrentTimeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCurrentTimeText.Enabled = false;
            this.txtCurrentTimeText.Location = new System.Drawing.Point( 71, 36 );
            this.txtCurrentTimeText.Name = "txtCurrentTimeText";
            this.txtCurrentTimeText.Size = new System.Drawing.Size( 100, 20 );
            this.txtCurrentTimeText.TabIndex = 1;
            // 
            // txtCountdownText
            // 
            this.txtCountdownText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCountdownText.Enabled = false;
            this.txtCountdownText.Location = new System.Drawing.Point( 71, 112 );
            this.txtCountdownText.Name = "txtCountdownText";
            this.txtCountdownText.Size = new System.Drawing.Size( 100, 20 );
            this.txtCountdownText.TabIndex = 8;
            // 
            // txtAlarmTimeText
            // 
            this.txtAlarmTimeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAlarmTimeText.Enabled = false;
            this.txtAlarmTimeText.Location = new System.Drawing.Point( 71, 76 );
            this.txtAlarmTimeText.Name = "txtAlarmTimeText";
            this.txtAlarmTimeText.Size = new System.Drawing.Size( 100, 20 );
            this.txtAlarmTimeText.TabIndex = 7;
            // 
            // grpDropDown
            // 
            this.grpDropDown.Controls.Add( this.tableLayoutPanel1 );
            this.grpDropDown.Location = new System.Drawing.Point( 10, 178 );
            this.grpDropDown.Name = "grpDropDown";
            this.grpDropDown.Size = new System.Drawing.Size( 148, 95 );
            this.grpDropDown.TabIndex = 1;
            this.grpDropDown.TabStop = false;
            this.grpDropDown.Text = "Time boxes";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.Controls.Add( this.lblDropDownBackgroundColor, 1, 1 );
            this.tableLayoutPanel1.Controls.Add( this.lblDropDownForeColorText, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.lblDropDownBackgroundColorText, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.lblDropDownForeColor, 1, 0 );
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 8, 19 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 127, 62 );
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // lblDropDownBackgroundColor
            // 
            this.lblDropDownBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDropDownBackgroundColor.Location = new System.Drawing.Point( 44, 40 );
            this.lblDropDownBackgroundColor.Name = "lblDropDownBackgroundColor";
            this.lblDropDownBackgroundColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblDropDownBackgroundColor.TabIndex = 5;
            this.lblDropDownBackgroundColor.Text = "label5";
            this.lblDropDownBackgroundColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // lblDropDownForeColorText
            // 
            this.lblDropDownForeColorText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDropDownForeColorText.AutoSize = true;
            this.lblDropDownForeColorText.Location = new System.Drawing.Point( 3, 9 );
            this.lblDropDownForeColorText.Name = "lblDropDownForeColorText";
            this.lblDropDownForeColorText.Size = new System.Drawing.Size( 35, 13 );
            this.lblDropDownForeColorText.TabIndex = 0;
            this.lblDropDownForeColorText.Text = "label1";
            // 
            // lblDropDownBackgroundColorText
            // 
            this.lblDropDownBackgroundColorText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDropDownBackgroundColorText.AutoSize = true;
            this.lblDropDownBackgroundColorText.Location = new System.Drawing.Point( 3, 40 );
            this.lblDropDownBackgroundColorText.Name = "lblDropDownBackgroundColorText";
            this.lblDropDownBackgroundColorText.Size = new System.Drawing.Size( 35, 13 );
            this.lblDropDownBackgroundColorText.TabIndex = 3;
            this.lblDropDownBackgroundColorText.Text = "label2";
            // 
            // lblDropDownForeColor
            // 
            this.lblDropDownForeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDropDownForeColor.Location = new System.Drawing.Point( 44, 9 );
            this.lblDropDownForeColor.Name = "lblDropDownForeColor";
            this.lblDropDownForeColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblDropDownForeColor.TabIndex = 4;
            this.lblDropDownForeColor.Text = "label3";
            this.lblDropDownForeColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // grpButtons
            // 
            this.grpButtons.Controls.Add( this.tableLayoutPanel2 );
            this.grpButtons.Location = new System.Drawing.Point( 10, 279 );
            this.grpButtons.Name = "grpButtons";
            this.grpButtons.Size = new System.Drawing.Size( 148, 101 );
            this.grpButtons.TabIndex = 2;
            this.grpButtons.TabStop = false;
            this.grpButtons.Text = "Buttons";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel2.Controls.Add( this.lblButtonBackgroundColor, 1, 1 );
            this.tableLayoutPanel2.Controls.Add( this.lblButtonForeColorText, 0, 0 );
            this.tableLayoutPanel2.Controls.Add( this.lblButtonBackgroundColorText, 0, 1 );
            this.tableLayoutPanel2.Controls.Add( this.lblButtonForeColor, 1, 0 );
            this.tableLayoutPanel2.Location = new System.Drawing.Point( 6, 12 );
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel2.Size = new System.Drawing.Size( 127, 79 );
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // lblButtonBackgroundColor
            // 
            this.lblButtonBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblButtonBackgroundColor.Location = new System.Drawing.Point( 44, 52 );
            this.lblButtonBackgroundColor.Name = "lblButtonBackgroundColor";
            this.lblButtonBackgroundColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblButtonBackgroundColor.TabIndex = 3;
            this.lblButtonBackgroundColor.Text = "label4";
            this.lblButtonBackgroundColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // lblButtonForeColorText
            // 
            this.lblButtonForeColorText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblButtonForeColorText.AutoSize = true;
            this.lblButtonForeColorText.Location = new System.Drawing.Point( 3, 13 );
            this.lblButtonForeColorText.Name = "lblButtonForeColorText";
            this.lblButtonForeColorText.Size = new System.Drawing.Size( 35, 13 );
            this.lblButtonForeColorText.TabIndex = 0;
            this.lblButtonForeColorText.Text = "label1";
            // 
            // lblButtonBackgroundColorText
            // 
            this.lblButtonBackgroundColorText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblButtonBackgroundColorText.AutoSize = true;
            this.lblButtonBackgroundColorText.Location = new System.Drawing.Point( 3, 52 );
            this.lblButtonBackgroundColorText.Name = "lblButtonBackgroundColorText";
            this.lblButtonBackgroundColorText.Size = new System.Drawing.Size( 35, 13 );
            this.lblButtonBackgroundColorText.TabIndex = 1;
            this.lblButtonBackgroundColorText.Text = "label2";
            // 
            // lblButtonForeColor
            // 
            this.lblButtonForeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblButtonForeColor.Location = new System.Drawing.Point( 44, 13 );
            this.lblButtonForeColor.Name = "lblButtonForeColor";
            this.lblButtonForeColor.Size = new System.Drawing.Size( 35, 13 );
            this.lblButtonForeColor.TabIndex = 2;
            this.lblButtonForeColor.Text = "label3";
            this.lblButtonForeColor.Click += new System.EventHandler( this.ColorLabel_Click );
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point( 191, 328 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "button1";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point( 191, 357 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "button1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Controls.Add( this.txtCurrentTimeText, 1, 1 );
            this.tableLayoutPanel3.Controls.Add( this.lblCountdownColor, 2, 3 );
            this.tableLayoutPanel3.Controls.Add( this.lblValuesText, 1, 0 );
            this.tableLayoutPanel3.Controls.Add( this.txtCountdownText, 1, 3 );
            this.tableLayoutPanel3.Controls.Add( this.txtAlarmTimeText, 1, 2 );
            this.tableLayoutPanel3.Controls.Add( this.lblAlarmTimeColor, 2, 2 );
            this.tableLayoutPanel3.Controls.Add( this.lblColorsText, 2, 0 );
            this.tableLayoutPanel3.Controls.Add( this.lblCurrentTimeColor, 2, 1 );
            this.tableLayoutPanel3.Controls.Add( this.lblCountDownText, 0, 3 );
            this.tableLayoutPanel3.Controls.Add( this.lblCurrentTimeText, 0, 1 );
            this.tableLayoutPanel3.Controls.Add( this.lblAlarmTimeText, 0, 2 );
            this.tableLayoutPanel3.Location = new System.Drawing.Point( 6, 19 );
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 39.50617F ) );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 60.49383F ) );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 40F ) );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 32F ) );
            this.tableLayoutPanel3.Size = new System.Drawing.Size( 228, 139 );
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // lblCurrentTimeText
            // 
            this.lblCurrentTimeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentTimeText.AutoSize = true;
            this.lblCurrentTimeText.Location = new System.Drawing.Point( 3, 39 );
            this.lblCurrentTimeText.Name = "lblCurrentTimeText";
            this.lblCurrentTimeText.Size = new System.Drawing.Size( 62, 13 );
            this.lblCurrentTimeText.TabIndex = 0;
            this.lblCurrentTimeText.Text = "current time";
            // 
            // LayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 282, 389 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.grpButtons );
            this.Controls.Add( this.grpDropDown );
            this.Controls.Add( this.grpLabels );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutForm";
            this.Text = "LayoutForm";
            this.grpLabels.ResumeLayout( false );
            this.grpDropDown.ResumeLayout( false );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            this.grpButtons.ResumeLayout( false );
            this.tableLayoutPanel2.ResumeLayout( false );
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout( false );
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Constructor: 
        /// </summary>
        public LayoutForm( string resPath, Hashtable resourceValues, string languageID,
            Color currentTime, Color alarmTime, Color countdown,
            Color dropdownBgColor, Color dropdownForeColor,
            Color buttonBgColor, Color buttonForeColor )
        {
            _resPath = resPath;
            _resourceValues = resourceValues;
            _languageID = languageID;
            _currentTimeColor = currentTime;
            _alarmTimeColor = alarmTime;
            _countdownColor = countdown;
            _dropdownBgColor = dropdownBgColor;
            _dropdownForeColor = dropdownForeColor;
            _buttonBgColor = buttonBgColor;
            _buttonForeColor = buttonForeColor;
            // Starts false, so any close other than through Cancel saves the colors.
            _isCancelled = false;

            // Must run before initForm, which sets properties on the controls created here.
            InitializeComponent();

            initForm();
        }

        private void initForm()
        {
            // Order matters: initLanguage creates _resMgr, which initTextBoxes uses. It creates it
            // before it sets the culture, so with an unknown language the boxes get the texts of
            // the current one.
            initLanguage( _languageID );
            initColorLabels();
            initTextBoxes();
        }

        private void initLanguage( string langID )
        {
            try
            {
                // GetString picks text by the thread's current UI culture, so the culture set on
                // the next line governs every lookup below and later lookups on this thread.
                _resMgr = new System.Resources.ResourceManager(
                    "SharpAlarm.ReStrings", typeof( LayoutForm ).Assembly );
                // An unknown language ID throws here; the catch shows the message and leaves every
                // caption below at its designer text.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( langID );

                this.Text = _resMgr.GetString( "LayoutForm_Caption" );

                grpLabels.Text = _resMgr.GetString( "LayoutForm_grpLabels" );
                grpDropDown.Text = _resMgr.GetString( "LayoutForm_grpDropDown" );
                grpButtons.Text = _resMgr.GetString( "LayoutForm_grpButtons" );


                lblAlarmTimeText.Text = _resMgr.GetString( "LayoutForm_lblAlarmTimeText" );
                lblCurrentTimeText.Text = _resMgr.GetString( "LayoutForm_lblCurrentTimeText" );
                lblCountDownText.Text = _resMgr.GetString( "LayoutForm_lblCountDownText" );
                lblValuesText.Text = _resMgr.GetString( "LayoutForm_lblValuesText" );
                lblColorsText.Text = _resMgr.GetString( "LayoutForm_lblColorsText" );
                
                // Both groups share one resource key for their background and fore color captions.
                lblDropDownBackgroundColorText.Text = _resMgr.GetString( "LayoutForm_BgColorText" );
                lblDropDownForeColorText.Text = _resMgr.GetString( "LayoutForm_ForeColorText" );

                lblButtonBackgroundColorText.Text = _resMgr.GetString( "LayoutForm_BgColorText" );
                lblButtonForeColorText.Text = _resMgr.GetString( "LayoutForm_ForeColorText" );


                btnCancel.Text = _resMgr.GetString( "LayoutForm_btnCancel" );
                btnOK.Text = _resMgr.GetString( "LayoutForm_btnOK" );

            }
            catch ( Exception e )
            {
                // Any failure is only reported, and the form still opens.
                MessageBox.Show( e.Message );
            }
        }


        private void initTextBoxes()
        {
            // Uses the main form's keys so the samples show the same wording as the main display;
            // the boxes are disabled, so they are display only.
            txtAlarmTimeText.Text = _resMgr.GetString( "MainForm_AlarmTime" );
            txtCurrentTimeText.Text = _resMgr.GetString( "MainForm_CurrentTime" );
            txtCountdownText.Text = _resMgr.GetString( "MainForm_CountDownText" );

        }

        private void initColorLabels()
        {
            // An empty text leaves the label as a plain colored swatch; its BackColor is the value
            // edited and read back on closing.
            lblCurrentTimeColor.Text = "";
            lblCurrentTimeColor.BackColor = _currentTimeColor;

            lblAlarmTimeColor.Text = "";
            lblAlarmTimeColor.BackColor = _alarmTimeColor;

            lblCountdownColor.Text = "";
            lblCountdownColor.BackColor = _countdownColor;

            lblDropDownBackgroundColor.Text = "";
            lblDropDownBackgroundColor.BackColor = _dropdownBgColor;

            lblDropDownForeColor.Text = "";
            // Fore colors are also shown as the swatch background, because the swatch itself
            // carries no text.
            lblDropDownForeColor.BackColor = _dropdownForeColor;

            lblButtonBackgroundColor.Text = "";
            lblButtonBackgroundColor.BackColor = _buttonBgColor;

            lblButtonForeColor.Text = "";
            lblButtonForeColor.BackColor = _buttonForeColor;

        }

        private void updateColorValues()
        {
            // Swatches the user did not change return their original color, because
            // ColorLabel_Click alters only the BackColor of a label it was given.
            _currentTimeColor = lblCurrentTimeColor.BackColor;
            _alarmTimeColor = lblAlarmTimeColor.BackColor;
            _countdownColor = lblCountdownColor.BackColor;
            _buttonForeColor = lblButtonForeColor.BackColor;
            _buttonBgColor = lblButtonBackgroundColor.BackColor;
            _dropdownForeColor = lblDropDownForeColor.BackColor;
            _dropdownBgColor = lblDropDownBackgroundColor.BackColor;
           
        }

        private void writeResources()
        {
            IDictionaryEnumerator enumerator = _resourceValues.GetEnumerator();

            // Stored as Color.ToString text, e.g. "Color [Red]" for a named color or "Color
            // [A=255, R=10, G=20, B=30]" otherwise.
            _resourceValues[ "AlarmTimeColor" ] = _alarmTimeColor.ToString();
            _resourceValues[ "CurrentTimeColor" ] = _currentTimeColor.ToString();
            _resourceValues[ "CountDownColor" ] = _countdownColor.ToString();

            _resourceValues[ "DropDown_ForeColor" ] = _dropdownForeColor.ToString();
            _resourceValues[ "DropDown_BgColor" ] = _dropdownBgColor.ToString();
            _resourceValues[ "Button_ForeColor" ] = _buttonForeColor.ToString();
            _resourceValues[ "Button_BgColor" ] = _buttonBgColor.ToString();

            // The writer creates the file fresh at _resPath, so the file ends up holding exactly
            // the table's entries, each key and value saved as its ToString text.
            System.Resources.ResXResourceWriter resXResourceWriter = new ResXResourceWriter( _resPath );

            enumerator = _resourceValues.GetEnumerator();
            while ( enumerator.MoveNext() )
            {
                resXResourceWriter.AddResource( enumerator.Key.ToString(), enumerator.Value.ToString() );
            }

            // Generate writes the collected entries to the file; Close then releases the file.
            resXResourceWriter.Generate();
            resXResourceWriter.Close();
        }


        private void ColorLabel_Click( object sender, EventArgs e )
        {
            ColorDialog colorDialog = new ColorDialog();
            // The type check lets the handler sit on any control, but only a Label is used to seed
            // the dialog and receive the result.
            if ( sender is Label )
                colorDialog.Color = ( ( Label ) sender ).BackColor;

            // Any result other than Cancel is taken as acceptance of the dialog's color.
            if ( colorDialog.ShowDialog() != DialogResult.Cancel )
            {
                if ( sender is Label )
                    ( ( Label ) sender ).BackColor = colorDialog.Color;
            }
            colorDialog.Dispose();

        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Must be set before Close, because Close raises OnClosing, which reads this flag.
            _isCancelled = true;
            Close();
        }

        protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
        {
            // OnClosing runs for every close, including the title bar button, so only the Cancel
            // path skips saving.
            if ( !_isCancelled )
            {
                updateColorValues();
                writeResources();
            }

            base.OnClosing( e );
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            // Reset explicitly so OK always saves, whatever the flag held before.
            _isCancelled = false;
            Close();
        }


    }
}
