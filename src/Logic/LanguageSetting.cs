/*
 * Lists three languages as an enum with implicit values 0, 1 and 2.
 */
namespace SharpAlarm.Logic
{
	public enum LanguageSetting
	{
		English,
        Swedish,
        German
	}
}
