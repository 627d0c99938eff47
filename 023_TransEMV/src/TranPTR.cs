/*
 * Reads the TranPtr file in a working directory as a list of terminal directories, one per
 * non-blank line, trimmed and given a trailing backslash. A cursor, ind, starts at the first
 * entry; NextPath advances it and GetCurrentTerminalPath returns the entry under it, while
 * UpdateError records the current entry in a separate error list. When the file is missing,
 * IsExist is false and the list stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Utils;

namespace TransEMV
{
    public class TranPTR
    {
        // transaction Destination Pointer file
        public const string TransPTRFileName = "TranPtr";

        private IList<string> DirectoriesList;  
        private string TransPTRFullPath;
        public bool IsExist;
        public int ind;
        private long m_RavSapakReatailer;

        private IList<string> errDirectoriesList;  

        public long RavSapakRetailer { get { return m_RavSapakReatailer; } set { m_RavSapakReatailer = value; } }

        public long Length { get { return DirectoriesList.Count; } }
        

        public TranPTR(string WD = "") 
        {
            TransPTRFullPath = WD + TransPTRFileName;
            IsExist = File.Exists(TransPTRFullPath);

            string strLine = "";
            StreamReader strrdr = null;

            if (IsExist)
            {
                DirectoriesList = new List<string>();

                ind = 0;
                // A read failure is swallowed, keeping the lines read so far.
                try
                {
                    strrdr = new StreamReader(TransPTRFullPath);
                    while (!strrdr.EndOfStream)
                    {
                        strLine = strrdr.ReadLine();
                        strLine = strLine.Trim();

                        if (strLine != "")
                        {
                            if (strLine.Substring(strLine.Length - 1, 1) != "\\")
                                strLine += "\\";
                            DirectoriesList.Add(strLine);
                        }
                    }
                }
                catch{}
                try
                {
                    if (strrdr != null)
                        strrdr.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the new index, or -1 at the end while leaving ind on the last entry; with three
        /// entries the calls return 1, 2, then -1.
        /// </summary>
        public int NextPath()
        {
            if (ind + 1 < DirectoriesList.Count)
                ind++;
            else
                return -1;
            return ind;
        }

        public string GetCurrentTerminalPath()
        {
            if (ind < 0 || ind >= DirectoriesList.Count())
                return "";

            return DirectoriesList[ind];
        }

        public void UpdateError()
        {
            if (ind < 0 || ind >= DirectoriesList.Count())
                return;

            if (errDirectoriesList == null)
                errDirectoriesList = new List<string>();

            errDirectoriesList.Add(DirectoriesList[ind]);
        }

        /// <summary>
        /// True once UpdateError has recorded any directory.
        /// </summary>
        public bool ErrorOccur()
        {
            return errDirectoriesList != null;
        }
    }
}
