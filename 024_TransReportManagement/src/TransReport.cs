/*
 * Turns report text with angle-bracket tags into final output text. PrepareFinalReport scans the
 * text and hands each complete tag to ReplaceTag, which maps T to a tab, ! to a line break, and a
 * number to a header looked up through GetTextFromVec. Vec97 is static, so the lookup data is
 * loaded once on first need and then shared by every instance. Each resulting line can then be run
 * through a Hebrew reversal helper.
 */
using System;
using System.Linq;
using Model;
using BLL;
using PRUtility;


namespace TransReportManagement
{
    public class TransReport
    {
        public static readonly String TabTag = "T";
        public static readonly String NewLineTag = "!";
        /// <summary>
        /// Shared by all instances; stays null until InitializeVec97 succeeds.
        /// </summary>
        public static VectorInfo_5_97 Vec97 = null;
        public String data;
        public String originalData;

        public TransReport(String dataReport)
        {
            data = dataReport;
        }

        public bool InitializeVec97()
        {
            string errMsg = "";
            Vector_5_97 vec97BLL = new Vector_5_97();
            Vec97 = vec97BLL.GetVector_5_97(out errMsg);
            if (errMsg != "" || Vec97 == null)
                return false;
            return true;
        }

        // Get specific text from the vector
        public String GetTextFromVec(int TagNum)
        {
            // Loads the vector lazily. The first repetition whose code matches wins, and a number
            // with no match yields an empty string.
            if (Vec97 == null && (InitializeVec97() == false))
                throw new Exception("Problem with get data from vector 97");
            foreach (Repetitions_5_97 rep in Vec97.repeat)
            {
                if (rep.code == TagNum)
                    return rep.r_header;
            }
            return ""; 
        }

        public String ReplaceTag(String Tag)
        {
            // Remove beginning and ending
            string TempTag = Tag.Trim('<', '>');
            if (TempTag == TabTag)
                return "\t";
            if (TempTag == NewLineTag)
                return "\r\n";

            // A tag that is not a whole integer and not T or !, such as <X>, is dropped from the
            // output; <12> becomes the header with code 12.
            int iTemp;
            bool bSucc = Int32.TryParse(TempTag, out iTemp);
            if (bSucc)
                return GetTextFromVec(iTemp);
            return "";
        }

        public String PrepareFinalReport(bool bHebRev = true)
        {
            string outString = "";
            String tempData=data;
            // Loop on every char of the text and Check for tags <>
            int i = 0;
            string tag="";
            do
            {
                // A '<' starts a new tag even while one is open, so only the last '<' before '>'
                // counts, and text after an unclosed '<' never reaches the output. For example,
                // a<T>b gives a, a tab, then b.
                if ((tempData.Substring(i,1) == "<") )
                {
                    tag = "<";
                }

                else if (tag != "" )
                {
                    tag += tempData.Substring(i, 1);
                    if (tempData.Substring(i, 1) == ">")
                    {
                        outString += ReplaceTag(tag);
                        tag = "";
                    }
                }
                else
                {
                    outString += tempData.Substring(i, 1);
                }
                i++;
            }while (i < tempData.Length);
            if (bHebRev)
            {
                // Loop on every line and change the hebrew prefix for RTL
                String[] Lines = outString.Split(new string[]{Environment.NewLine},StringSplitOptions.None);
                outString = "";
                foreach (String line in Lines)
                {
                    // Environment.NewLine is added after every line, including the last, so the
                    // result ends with a line break.
                    outString += Helper.IsContainDigitsHebReversConverter(line) + Environment.NewLine;
                }
            }
            return outString;
        }
    }
}
