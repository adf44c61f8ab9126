/*
 * The languages the text-to-speech engine speaks. Each value is the Windows language ID that the
 * speech character's SetLanguageID takes.
 */
namespace InfoNewsLib
{
	public enum TTS
	{
		English_US			= 0x0409,
		English_British		= 0x0809,
		Japanese			= 0x0411,
		Dutch				= 0x0413,
		French				= 0x040C,
		German				= 0x0407,
		Italian				= 0x0410,
		Korean				= 0x0412,
		Portuguese_Portugal	= 0x0816,
		Portuguese_Brazil	= 0x0416,
		Russian				= 0x0419,
		Spanish				= 0x0C0A
	}
}
