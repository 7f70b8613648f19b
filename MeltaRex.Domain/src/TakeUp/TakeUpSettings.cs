/*
 * Static take-up settings; the polling time is a timer interval in milliseconds.
 */
namespace MeltaRex.Domain.TakeUp
{
    public class TakeUpSettings
    {
        public const int DEFAULT_MAX_AMOUNT_TO_PROCESS = 5;
        public static string FOLDER_PATH { get; set; }
        public static int DEFALUT_POLLING_TIME = 500;
    }
}
