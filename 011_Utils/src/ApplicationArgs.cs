/*
 * Reads named switches from the process command line, or from one space-separated string, and
 * exposes them as typed lookups. Every lookup goes through isExistsArg, which scans the tokens in
 * order and returns the first match. A match is either a KEY=value pair or a bare token equal to
 * the name. BuildSessionNumCmdLine writes the A and ADT pair, and IsSessionNumberReq reads it
 * back.
 */
using System;


namespace Utils
{
	public class ApplicationArgs
	{
        private const string SESSION_NUMBER = "A";
        private const string SESSION_NUMBER_DATE = "ADT";
        private const string ASHRAITWS = "/AshraitWS";
        private const string TRAN_FILE_NAME = "TR";
        private const string WORKING_DIRECTORY = "WD";
        private const string TRAN_SOURCE = "TS";
        private const string TRAN_DEST = "TD";
        
        /// <summary>
        /// Tokens to scan. From GetCommandLineArgs the first entry is the executable path, which
        /// matches only if it equals a name.
        /// </summary>
        string[] _args;
        
        public ApplicationArgs()
        {
            _args = Environment.GetCommandLineArgs();
        }

        public ApplicationArgs(string args)
        {
            // Splits on single spaces only, so a quoted value containing spaces becomes several
            // tokens, and repeated spaces yield empty tokens.
            _args = args.Split(' ');
        }

        /*
         * isExists - check if the string is exists in the program cmd line
         */
        private bool isExistsArg(string name, ref string value)
        {
            foreach (string str in _args)
            {
                // Check if this is a pair
                if (str.IndexOf("=") >= 0)
                {
                    // Apostrophes at either end of the whole token are removed before splitting. A
                    // value that itself contains '=' gives more than two parts and is skipped.
                    // Keys are compared upper-cased, so "a=17" matches A with value "17".
                    string[] strs = str.Trim(new char[] { '\'' }).Split(new char[] { '=' });
                    if (strs.Length == 2 && (strs[0].ToUpper().Trim() == name || strs[0].ToUpper().Trim() == "/" + name))
                    {
                        value = strs[1].Trim();
                        return true;
                    }
                }
                else
                {
                    // A bare token must equal the name exactly, case included, and reports the
                    // name itself as the value.
                    if (str == name)
                    {
                        value = name;
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsSessionNumberReq(ref Int64 sessionNumber, ref DateTime dt)
        {
            string sesNum = "";
            string dateSesNum = "";

            // Both A and ADT must be present, A must parse as a 64-bit integer, and ADT must be
            // exactly in yyyyMMdd form.
            if (isExistsArg(ApplicationArgs.SESSION_NUMBER, ref sesNum) && isExistsArg(ApplicationArgs.SESSION_NUMBER_DATE, ref dateSesNum))
            {
                if (Int64.TryParse(sesNum, out sessionNumber))
                {
                    if (DateTime.TryParseExact(dateSesNum, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
                    {
                            return true;
                    }
                }
            }
            return false;
        }

        public string BuildSessionNumCmdLine(Int64 sessionNum, DateTime dt)
        {
            // Produces "A=42 ADT=" followed by the eight-digit date: two tokens that the string
            // constructor and IsSessionNumberReq parse back.
            return SESSION_NUMBER + "=" + sessionNum.ToString() + " " + SESSION_NUMBER_DATE + "=" + dt.ToString("yyyyMMdd"); 
        }

        public bool AshraitWS
        {
            get
            {
                string value = "";
                return isExistsArg(ApplicationArgs.ASHRAITWS, ref value);
            }
        }
        
        public bool isTranFileName(ref string fileName)
        {
            fileName = null;
            if (!isExistsArg(ApplicationArgs.TRAN_FILE_NAME, ref fileName))
            {
                return false;
            }
            return true;
        }
        
        public bool isWorkingDirectory(ref string wd)
        {
            wd = "";
            if (!isExistsArg(ApplicationArgs.WORKING_DIRECTORY, ref wd))
            {
                return false;
            }
            return true;
        }

        public string TranSource
        {
            get
            {
                string value = "";
                if (isExistsArg(ApplicationArgs.TRAN_SOURCE, ref value))
                    return (value);
                return ("");
            }
        }

        public string TranDest
        {
            get
            {
                string value = "";
                if (isExistsArg(ApplicationArgs.TRAN_DEST, ref value)) 
                    return (value);
                return ("");
            }
        }
    }
}
