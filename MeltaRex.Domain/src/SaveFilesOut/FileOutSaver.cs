/*
 * Declares an internal class named FileOutSaver that has no members.
 */
namespace MeltaRex.Domain.SaveFilesOut
{
	class FileOutSaver
	{
	}
}
