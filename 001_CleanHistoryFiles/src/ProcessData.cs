/*
 * Process has an empty body; calling it does nothing.
 */
namespace CleanHistoryFiles
{
    class ProcessData
    {
        public static void Process()
        {
           
        }
    }
}
