using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace SharpAlarm
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode()]
    internal class ReStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ReStrings()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("SharpAlarm.ReStrings", typeof(ReStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Error_NoBgImage
        {
            get
            {
                return ResourceManager.GetString("Error_NoBgImage", resourceCulture);
            }
        }

        internal static string Error_NoWinamp
        {
            get
            {
                return ResourceManager.GetString("Error_NoWinamp", resourceCulture);
            }
        }

        internal static string Error_Second
        {
            get
            {
                return ResourceManager.GetString("Error_Second", resourceCulture);
            }
        }

        internal static string Error_WrongTime
        {
            get
            {
                return ResourceManager.GetString("Error_WrongTime", resourceCulture);
            }
        }

        internal static string LayoutForm_BgColorText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_BgColorText", resourceCulture);
            }
        }

        internal static string LayoutForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_btnCancel", resourceCulture);
            }
        }

        internal static string LayoutForm_btnOK
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_btnOK", resourceCulture);
            }
        }

        internal static string LayoutForm_Caption
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_Caption", resourceCulture);
            }
        }

        internal static string LayoutForm_ForeColorText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_ForeColorText", resourceCulture);
            }
        }

        internal static string LayoutForm_grpButtons
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_grpButtons", resourceCulture);
            }
        }

        internal static string LayoutForm_grpDropDown
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_grpDropDown", resourceCulture);
            }
        }

        internal static string LayoutForm_grpLabels
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_grpLabels", resourceCulture);
            }
        }

        internal static string LayoutForm_lblAlarmTimeText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_lblAlarmTimeText", resourceCulture);
            }
        }

        internal static string LayoutForm_lblColorsText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_lblColorsText", resourceCulture);
            }
        }

        internal static string LayoutForm_lblCountDownText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_lblCountDownText", resourceCulture);
            }
        }

        internal static string LayoutForm_lblCurrentTimeText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_lblCurrentTimeText", resourceCulture);
            }
        }

        internal static string LayoutForm_lblValuesText
        {
            get
            {
                return ResourceManager.GetString("LayoutForm_lblValuesText", resourceCulture);
            }
        }

        internal static string MainForm_AlarmActive
        {
            get
            {
                return ResourceManager.GetString("MainForm_AlarmActive", resourceCulture);
            }
        }

        internal static string MainForm_AlarmInactive
        {
            get
            {
                return ResourceManager.GetString("MainForm_AlarmInactive", resourceCulture);
            }
        }

        internal static string MainForm_AlarmTime
        {
            get
            {
                return ResourceManager.GetString("MainForm_AlarmTime", resourceCulture);
            }
        }

        internal static string MainForm_btnWake
        {
            get
            {
                return ResourceManager.GetString("MainForm_btnWake", resourceCulture);
            }
        }

        internal static string MainForm_Caption
        {
            get
            {
                return ResourceManager.GetString("MainForm_Caption", resourceCulture);
            }
        }

        internal static string MainForm_CountDownText
        {
            get
            {
                return ResourceManager.GetString("MainForm_CountDownText", resourceCulture);
            }
        }

        internal static string MainForm_CurrentTime
        {
            get
            {
                return ResourceManager.GetString("MainForm_CurrentTime", resourceCulture);
            }
        }

        internal static string MainForm_GoodMorning
        {
            get
            {
                return ResourceManager.GetString("MainForm_GoodMorning", resourceCulture);
            }
        }

        internal static string MainForm_InitialCountDownText
        {
            get
            {
                return ResourceManager.GetString("MainForm_InitialCountDownText", resourceCulture);
            }
        }

        internal static string MainForm_SnoozeText
        {
            get
            {
                return ResourceManager.GetString("MainForm_SnoozeText", resourceCulture);
            }
        }

        internal static string Menu_Layout
        {
            get
            {
                return ResourceManager.GetString("Menu_Layout", resourceCulture);
            }
        }

        internal static string Menu_Options
        {
            get
            {
                return ResourceManager.GetString("Menu_Options", resourceCulture);
            }
        }

        internal static string Menu_Picture
        {
            get
            {
                return ResourceManager.GetString("Menu_Picture", resourceCulture);
            }
        }

        internal static string Menu_Snooze
        {
            get
            {
                return ResourceManager.GetString("Menu_Snooze", resourceCulture);
            }
        }

        internal static string PictureForm_BtnChangePicture
        {
            get
            {
                return ResourceManager.GetString("PictureForm_BtnChangePicture", resourceCulture);
            }
        }

        internal static string PictureForm_BtnSetDefault
        {
            get
            {
                return ResourceManager.GetString("PictureForm_BtnSetDefault", resourceCulture);
            }
        }

        internal static string PictureForm_Caption
        {
            get
            {
                return ResourceManager.GetString("PictureForm_Caption", resourceCulture);
            }
        }

        internal static string PictureForm_ChkStretch
        {
            get
            {
                return ResourceManager.GetString("PictureForm_ChkStretch", resourceCulture);
            }
        }

        internal static string PictureForm_GrpPicture
        {
            get
            {
                return ResourceManager.GetString("PictureForm_GrpPicture", resourceCulture);
            }
        }

        internal static string PictureForm_LblCurrentBackgroundText
        {
            get
            {
                return ResourceManager.GetString("PictureForm_LblCurrentBackgroundText", resourceCulture);
            }
        }

        internal static string PictureForm_OpenFile
        {
            get
            {
                return ResourceManager.GetString("PictureForm_OpenFile", resourceCulture);
            }
        }

        internal static string SnoozeForm_Caption
        {
            get
            {
                return ResourceManager.GetString("SnoozeForm_Caption", resourceCulture);
            }
        }

        internal static string SnoozeForm_ChkAutomaticSnooze
        {
            get
            {
                return ResourceManager.GetString("SnoozeForm_ChkAutomaticSnooze", resourceCulture);
            }
        }

        internal static string SnoozeForm_Error
        {
            get
            {
                return ResourceManager.GetString("SnoozeForm_Error", resourceCulture);
            }
        }

        internal static string SnoozeForm_LblSnoozeLength
        {
            get
            {
                return ResourceManager.GetString("SnoozeForm_LblSnoozeLength", resourceCulture);
            }
        }

        internal static string SnoozeForm_LblSnoozeTime
        {
            get
            {
                return ResourceManager.GetString("SnoozeForm_LblSnoozeTime", resourceCulture);
            }
        }

        internal static string Today
        {
            get
            {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }

        internal static string Tomorrow
        {
            get
            {
                return ResourceManager.GetString("Tomorrow", resourceCulture);
            }
        }
    }
}
