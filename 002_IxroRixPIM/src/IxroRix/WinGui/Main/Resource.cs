/*
 * The program's string resources under the name that the IxroRix.WinGui dialogs see: the same
 * lookup as IxroRix.PIM.Resource (Resource.resx), Resource.Manager["RES_ExceptionText2Speech"].
 */
namespace IxroRix.WinGui.Main
{
	public class Resource : IxroRix.PIM.Resource
	{
	}
}
