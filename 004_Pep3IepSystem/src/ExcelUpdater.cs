using System.Threading;
using System.Threading.Tasks;

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {
        // Remembered ProgId of the spreadsheet engine that works on this machine.
        private static string _preferredProgId;

        // Warm-up latch: set to 1 once the background warm-up has been started
        // for this process, so it is never started twice.
        private static int _warmUpStarted;

        private string _originalFilePath;
        private string _defaultFileName;
        private string _sheetName;
        private string _headerName;
        private int _startPage;
        private int _endPage;

        static ExcelUpdater()
        {
            // Runs once, before the type is first used.
            _preferredProgId = LoadPreferredProgIdFromDisk();
        }

        /// <summary>
        /// Starts the spreadsheet application once on a thread-pool thread so the
        /// first export of the session does not pay its start-up cost. Any failure
        /// is swallowed; the created instance is quit and released afterwards.
        /// </summary>
        public static void WarmUpSpreadsheetEngineInBackground()
        {
            // Only ever start this once per process, no matter how many pages
            // call it.
            if (Interlocked.Exchange(ref _warmUpStarted, 1) == 1)
            {
                // Interlocked.Exchange returns the previous value, so only the first caller sees 0
                // and goes on; every later or concurrent call stops here.
                return;
            }

            // The task is not awaited, so the calling form is never blocked. Every exception is
            // caught inside, so none escapes the task.
            Task.Run(delegate
            {
                dynamic app = null;
                try
                {
                    string progId;
                    string errorDetail;
                    bool allEnginesUnregistered;
                    if (TryCreateSpreadsheetApp(out app, out progId, out errorDetail, out allEnginesUnregistered))
                    {
                        // Quit has its own try so that a failing Quit still lets the finally
                        // release the instance.
                        try { app.Quit(); } catch { }
                    }
                }
                catch { }
                finally
                {
                    // This runs whether or not creation succeeded, so app may still be
                    // null here.
                    ReleaseComObjectSafe(app);
                }
            });
        }

        #region Constructors

        public ExcelUpdater(string originalFilePath, string defaultFileName, string sheetName, string headerName, int startPage = -1, int endPage = -1)
        {
            _originalFilePath = originalFilePath;
            _defaultFileName = defaultFileName;
            _sheetName = sheetName;
            _headerName = headerName;
            _startPage = startPage;
            _endPage = endPage;
        }
        #endregion Constructors
    }
}
