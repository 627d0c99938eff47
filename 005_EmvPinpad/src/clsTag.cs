/*
 * Holds one tag as name, value and length strings, with setters that keep the length and the
 * broaden flag in step with what is assigned.
 */
using System;
using System.Runtime.Serialization;

namespace EmvPinpad
{
    [DataContract]
    public class clsTag 
    {
        string _sName;
        string _sValue;
        string _sLen;

        /// <summary>
        /// Derived from the name by getBroadenTag whenever sName is set; a direct assignment lasts
        /// only until the next sName.
        /// </summary>
        bool _broaden;          

        /// <summary>
        /// The sValue assignment sets _sLen to "00", but the next line resets it to an empty
        /// string.
        /// </summary>
        public clsTag()
        {
            _sName = "";
            sValue = "";
            _sLen = "";
            _broaden = false;
        }
        
        public bool broaden
        {
            get { return _broaden; }
            set { _broaden = value; }
        }

        public string sLen
        {
            get { return _sLen; }
            set { _sLen = value; }
        }

        public string sValue
        {
            get { return _sValue; }
            // The length is the character count padded to two digits: "5000" gives "04", and a
            // 123-character value gives "123" because PadLeft never truncates.
            set 
            { 
                _sValue = value; 
                _sLen = _sValue.Length.ToString().PadLeft(2,'0');
            }
        }
              
        public string sName 
        {
            get { return _sName; }
            set 
            { 
                _sName = value;
                _broaden = getBroadenTag(_sName);
            }
        }

        /// <summary>
        /// Returns true only for the four listed names, matched exactly and case-sensitively; "8a"
        /// or null gives false.
        /// </summary>
        bool getBroadenTag(string sTagName) 
        {
            bool bRet = false;
            try
            {
                switch (sTagName)
                {
                    case "8A":
                    case "50":
                    case "9F12":
                    case "9F1E":
                        bRet = true;
                        break;
                    default:
                        bRet = false;
                        break;
                }
            }
            catch (System.Exception)
            {
            }
            return bRet;
        }
    }
}
