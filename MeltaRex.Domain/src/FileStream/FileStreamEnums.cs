/*
 * Lists FileStream installation states; Unknown is the default value.
 */
namespace MeltaRex.Domain.FileStream
{
    public class FileStreamEnums
    {
        public enum EnumFileStreamInstalled
        {
            Unknown,
            FileStream,
            NoFileStream,
            FileStreamNotOnDomain
        }
    }
}
