/*
 * Expands run-length shorthand in comma-separated text, either one line at a time or for a whole
 * file written beside the original.
 */
using System;
using System.Linq;
using System.IO;

namespace NALYSIS.FileIO
{
    public class CTextLog
    {
        const char COMPRESSION_FLAG = '#';
        const char COMPRESSION_SPACE_FLAG = '$';//unused for now

        private string m_sFileName;
        public void SetFile(string sName_) { this.m_sFileName = sName_; }

        /// <summary>
        /// Writes each decompressed line to a file whose name replaces ".txt" with
        /// "_decompressed.txt", so log.txt becomes log_decompressed.txt; an existing output file is
        /// overwritten.
        /// </summary>
        public void Process()
        {
            StreamReader sr = new StreamReader(m_sFileName);
            StreamWriter sw = new StreamWriter(m_sFileName.Replace(".txt", "_decompressed.txt"));
            string line, result;
            while (!sr.EndOfStream) {
                line = sr.ReadLine();
                result = Decompress(line);
                sw.WriteLine(result);
            }

            sr.Close();
            sw.Close();
        }

        public string Decompress(string s_)
        {
            string _s = s_;
            if (s_.Contains(COMPRESSION_FLAG)) {
                // Each comma field of the form prefix#count becomes the prefix repeated count
                // times, joined by commas; "5,a#3,7" becomes "5,a,a,a,7". Lines without '#' are
                // returned unchanged.
                string[] sArray = s_.Split(new char[] { ',' });
                for (int i = 0; i < sArray.Length; i++)
                {
                    if (sArray[i].Contains(COMPRESSION_FLAG))
                    {
                        string[] sArray2 = sArray[i].Split(new char[] { COMPRESSION_FLAG });
                        int iNumToCopy = 0;
                        // Only the text between the first and second '#' is read as the count; if
                        // it is not an integer, as in "a#" or "a#x", the field stays as written. A
                        // count of zero or less gives an empty field, so "5,a#0,7" becomes "5,,7".
                        if (Int32.TryParse(sArray2[1], out iNumToCopy))
                        {
                            string expanded = "";

                            // With a longer prefix, the whole value repeats, separated by commas:
                            // "ab#3" gives "ab,ab,ab", like the single-character case.
                            if (sArray2[0].Length > 1)
                            {
                                for (int j = 0; j < iNumToCopy; j++) {                                    
                                    expanded += sArray2[0] + ((j < iNumToCopy-1)?",":"");
                                }
                            }
                            else {                                
                                // With a one-character prefix its last character is the prefix
                                // itself; an empty prefix, as in "#3", makes Last throw.
                                for (int j = 0; j < iNumToCopy; j++) {
                                    expanded += sArray2[0].Last<char>().ToString() + ((j < iNumToCopy-1)?",":"");
                                }
                            }

                            sArray[i] = expanded;
                        }
                    }
                }

                // Rejoins the fields with commas, leaving no trailing comma.
                _s = "";
                for (int _i = 0; _i < sArray.Length; _i++) _s += sArray[_i] + ((_i<sArray.Length-1)?",":"");

            }

            return _s;
        }


    }
}
