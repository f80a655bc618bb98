using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriVex_Multi_Downloader
{
    /// <summary>
    /// The error log: failed downloads and pages wait here until the end of the batch.
    /// </summary>
    static class Misc
    {
        private static readonly List<string> _errorLog = new List<string>();

        public static bool HasError
        {
            get { return _errorLog.Count > 0; }
        }

        public static void AddErrorLog(string message, string url)
        {
            _errorLog.Add(message + Environment.NewLine + url);
        }

        /// <summary>
        /// Shows every entry in one message box and empties the log, so the next batch shows only
        /// its own errors.
        /// </summary>
        public static void ShowErrorLog()
        {
            string log = string.Join(Environment.NewLine + Environment.NewLine, _errorLog);
            _errorLog.Clear();
            MessageBox.Show(log, Application.ProductName + " - Error Log", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
