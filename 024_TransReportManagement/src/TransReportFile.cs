/*
 * Writes processed reports to two files in one folder: a latest-report file that is emptied for
 * each new report, and a history file that is only appended to. WriteNewReport and WriteReport run
 * the text through TransReport.PrepareFinalReport before writing. WriteNewReport writes through
 * OpenFile and CloseFile, and WriteReport writes directly with File.AppendAllText. Both lock on
 * the shared static file-name string, so their writes are serialised across instances within the
 * process. ReadLastReport reads the latest-report file back, and DeleteDump removes it without
 * touching the history.
 */
using System;
using System.IO;

namespace TransReportManagement
{
    public class TransReportFile
    {
        private static String m_FileName = "DUMP.txt";
        private static String m_FileNameAll = "DUMPALL.txt";
        public FileStream reportFile;
        public StreamReader fReader;
        public StreamWriter fWriter;
        public String m_FilePath = "";

        public TransReportFile()
        {
        }

        public TransReportFile(String filePath)
        {
            m_FilePath = filePath;
            // Ensures a trailing backslash so the file names can be appended, so reports becomes
            // reports\. An empty path leaves the names relative to the working directory.
            if (m_FilePath != "" && m_FilePath.Substring(m_FilePath.Length - 1, 1) != "\\")
                m_FilePath += "\\";
        }

        public Boolean OpenFile(Boolean bCreate, FileAccess FA, Boolean bAll)
        {
            try
            {
                String tempFileName = m_FilePath + (bAll ? m_FileNameAll : m_FileName);
                FileMode FMode = FileMode.Open;
                if (bCreate)
                {
                    // When writing with bCreate, the latest-report file is deleted first so Append
                    // starts it afresh, while the history file keeps its content and is appended
                    // to. When reading with bCreate, a missing file is created. Without bCreate,
                    // the file must already exist.
                    if (FA == FileAccess.Write)
                    {
                        if (bAll == true)
                            tempFileName = m_FilePath + m_FileNameAll;
                        else
                        {
                            tempFileName = m_FilePath + m_FileName;
                            File.Delete(tempFileName);
                        }
                        FMode = FileMode.Append;
                    }
                    else
                        FMode = FileMode.OpenOrCreate;
                }
                else
                    FMode = FileMode.Open;

                
                reportFile = new FileStream(tempFileName, FMode);
                // Only plain Read or Write access sets a reader or writer; ReadWrite sets neither.
                if (FA == FileAccess.Read)
                    fReader = new StreamReader(reportFile);
                if (FA == FileAccess.Write)
                    fWriter = new StreamWriter(reportFile);
            }
            catch 
            {
            }
            return true;
        }
        public String FileName
        {
            get { return m_FileName; }
        }

        /// <summary>
        /// Keeps the report's text without reversal in originalData and puts the reversed text,
        /// the one written, in data.
        /// </summary>
        public Boolean WriteNewReport(TransReport report, ref String errMsg)
        {
            lock (m_FileName)
            {
                String txtReport = "";
                try
                {
                    // The unreversed text is taken first because the next line overwrites data,
                    // and a second pass would then run on already processed text.
                    report.originalData = report.PrepareFinalReport(false);
                    txtReport = report.data = report.PrepareFinalReport();
                    OpenFile(true, FileAccess.Write, false);
                    fWriter.Write(txtReport);
                    CloseFile();
                    // Reopened with bAll so the same text is appended to the history file.
                    OpenFile(true, FileAccess.Write, true);
                    fWriter.Write(txtReport);
                    CloseFile();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a line (reversed, as the report) to the latest report and to the history.
        /// </summary>
        public Boolean WriteReport(String msg, out String errMsg)
        {
            errMsg = "";
            lock (m_FileName)
            {
                try
                {
                    // Unlike WriteNewReport, this does not clear the latest-report file, so the
                    // text goes after what is already there.
                    String txt = new TransReport(msg).PrepareFinalReport();
                    File.AppendAllText(m_FilePath + m_FileName, txt);
                    File.AppendAllText(m_FilePath + m_FileNameAll, txt);
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Empties the latest report before a new transmission; the history stays.
        /// </summary>
        public Boolean DeleteDump(out String errMsg)
        {
            errMsg = "";
            try
            {
                File.Delete(m_FilePath + m_FileName);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            return true;
        }

        public String ReadLastReport()
        {
            String txtReport = "";
            StreamReader rs = new StreamReader(m_FilePath + m_FileName);
            // Each line has Environment.NewLine added back, so the result ends with one. A missing
            // file throws from the StreamReader constructor, and nothing here catches it.
            do
            {
                txtReport += rs.ReadLine() + Environment.NewLine;
            } while (rs.Peek() != -1);
            rs.Close();

            return txtReport;


        }
        public Boolean CloseFile()
        {
            try
            {
                // The reader and writer are closed before the underlying stream they wrap.
                if (fReader != null)
                    fReader.Close();
                if (fWriter != null)
                    fWriter.Close();
                reportFile.Close();
            }
            catch (Exception)
            {
            }
            return true;
        }
    }
}
