/*
 * Appends each message, prefixed with the current local time, to ErrorLog.txt in the working
 * directory.
 */
using System;
using System.IO;

namespace NALYSIS.FileIO
{
    class CErrorLog
    {
        const string FILE_NAME = "ErrorLog.txt";

        public void Write(string sVal_)
        {
            StreamWriter sw = new StreamWriter(FILE_NAME, true);
            sw.WriteLine(DateTime.Now + " " + sVal_);
            sw.Close();
        }

    }
}
