/*
 * Models one message field as a string value with a type, an optional tag, a kind and size
 * settings inherited from General, and turns it into wire bytes or a text form. Every Init
 * overload ends in the four-argument Init, which sets size, type, value and index; each wider
 * overload first calls a narrower one and then sets its own extra member. The value property
 * enforces the size limit on write by replacing an oversize value with the string "null", and pads
 * fixed-size values on read. For the text and numeric types, toByte builds an optional tag and
 * length prefix, evens out odd numeric or hex bodies and passes them to convertToByteArr, which
 * packs hex character pairs into bytes through convertCharToInt32; sToString builds the matching
 * text form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ModelData;
using DAL;

namespace EmvTran {
    [Serializable]
    public class Field : General {
        /// <summary>
        /// Raw value; it may hold the marker "null" after an oversize write, and in fixed-size mode
        /// the value getter overwrites it with the padded form.
        /// </summary>
        private string _value;
        private FieldType _type;
        /// <summary>
        /// Stored untrimmed; the tagName getter trims on every read.
        /// </summary>
        private string _tagName;
        /// <summary>
        /// FK_HEX_NAYAX and FK_HEX_SOLEK make toByte pad odd bodies on the right and pack them as
        /// hex pairs; FK_HEX_SOLEK also doubles the variable-size limit in the value setter.
        /// </summary>
        private FieldKind _kind;
        /// <summary>
        /// Defaults are an empty value, FT_CHAR, no tag and FK_NORMAL; size, existence and fixSize
        /// stay as General leaves them.
        /// </summary>
        public Field() {
            _value = "";
            _type = FieldType.FT_CHAR;
            _tagName = "";
            _kind = FieldKind.FK_NORMAL;
        }
   
     
        /// <summary>
        /// Assigns the value straight to the backing field, so neither the size check of the value
        /// setter nor Init's padding runs, and fieldIndex is left unset.
        /// </summary>
        public Field(int iSize, string sValue, FieldType tType)
            : this() {
            maxSize = iSize;
            _value = sValue;
            _type = tType;
        }
    

        public Field(int iSize, string sValue, FieldType tType, bool bExist, string sTagName) : this(iSize, sValue, tType) {
            bIsExist = bExist;
            _tagName = sTagName;
        }
  
        /// <summary>
        /// Because the narrower Init runs first, the member set here afterwards overrides it; every
        /// overload returns this, so it can be chained directly after new Field().
        /// </summary>
        public Field Init(int iSize, string sValue, FieldType tType, bool bExist, string sTagName, FieldNumber curIndex, FixSize bFixSize) {

            this.Init(iSize, sValue, tType, bExist, sTagName, curIndex);
            fixSize = bFixSize;
            return this;
        }

        public Field Init(int iSize, string sValue, FieldType tType, bool bExist, string sTagName, FieldNumber curIndex, FieldKind iKind) {
            this.Init(iSize, sValue, tType, bExist, sTagName, curIndex);
            _kind = iKind;
            return this;
        }
        public Field Init(int iSize, string sValue, FieldType tType, bool bExist, string sTagName, FieldNumber curIndex) {
            this.Init(iSize, sValue, tType, bExist, curIndex);
            _tagName = sTagName;
            return this;
        }
     

        public Field Init(int iSize, string sValue, FieldType tType, bool bExist, FieldNumber curIndex, FixSize bFixSize) {

            this.Init(iSize, sValue, tType, bExist, curIndex);
            fixSize = bFixSize;
            return this;
        }
        public Field Init(int iSize, string sValue, FieldType tType, bool bExist, FieldNumber curIndex) {

            this.Init(iSize, sValue, tType, curIndex);
            bIsExist = bExist;
            return this;
        }
    
       
     
        public Field Init(int iSize, string sValue, FieldType tType, FieldNumber curIndex, FixSize bFixSize) {
            
            this.Init(iSize, sValue, tType, curIndex);
            fixSize = bFixSize;
            return this;
        }

        public Field Init(int iSize, string sValue, FieldType tType, FieldNumber curIndex, FixSize bFixSize , FieldKind iKind) {

            this.Init(iSize, sValue, tType, curIndex, bFixSize);
            this.kind = iKind;
            return this;
        }

        /// <summary>
        /// Writes _value directly, so initial values are never size-checked. For FT_BITS the value
        /// is left-padded with '0' to iSize, e.g. "101" with size 8 becomes "00000101".
        /// </summary>
        public Field Init(int iSize, string sValue, FieldType tType, FieldNumber curIndex) {

            maxSize = iSize;
            _type = tType;
            if (tType.Equals(FieldType.FT_BITS)) {
                _value = sValue.PadLeft(iSize,'0');
            } else {
               _value = sValue;
            }
            fieldIndex = curIndex;

            return this;
        }
        public string tagName {
            get {
                return _tagName.Trim();
            }
            set {
                _tagName = value;
            }
        }
        public FieldType type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        public string value {
            get {
                // In FC_FIX mode the getter pads and stores the result back: FT_NUM is left-padded
                // with zeros and other types with spaces up to maxSize, e.g. "42" with maxSize 6
                // reads as "000042". The "null" marker and blank values are not padded, and a
                // blank value comes back exactly as stored.
                if (fixSize.Equals(FixSize.FC_FIX) && !_value.Trim().Equals("null")) {
                    if (type.Equals(FieldType.FT_NUM)) {
                        if (!_value.Trim().Equals("")) {
                            _value = _value.Trim().PadLeft(maxSize, '0');
                        }
                    } else {
                        if (!_value.Trim().Equals("")) {
                            _value = _value.Trim().PadLeft(maxSize, ' ');
                        }
                    }
                    return _value;
                }
                // Variable-size values, and the "null" marker, are returned trimmed while the
                // stored string is left as it is.
                return _value.Trim();
            }
            set {
                // The length test counts the raw string including spaces, and FT_BITS values skip
                // it in both modes.
                _value = value;
                if (fixSize.Equals(FixSize.FC_FIX) && !_type.Equals(FieldType.FT_BITS) ) {
                    if (maxSize < _value.Length) {
                        _value = "null";
                    } 
                }
                if (fixSize.Equals(FixSize.FS_VAR) && !_type.Equals(FieldType.FT_BITS)) {
                    if (kind.Equals(FieldKind.FK_HEX_SOLEK)) {
                        // FK_HEX_SOLEK allows twice maxSize characters, e.g. a maxSize of 12
                        // accepts up to 24 characters.
                        if ((maxSize * 2) < _value.Length) {
                            _value = "null";
                        }
                    } else {
                        if (maxSize < _value.Length) {
                            _value = "null";
                        }
                    }
                    
                }
                
             }
        }
        /// <summary>
        /// Only FT_NUM values are examined: each character goes through Convert.ToInt32, so a
        /// letter or a space throws and the catch returns false; every other type passes.
        /// </summary>
        private bool checkTypeField() {
            bool bResult = true;
            int iLoop = 0;
            try {
                switch (_type) {
                    case FieldType.FT_NUM:
                        iLoop = 0;
                        while (iLoop < _value.Length) {
                            if (Convert.ToInt32(_value.Substring(iLoop, 1)) < 0 && 
                                Convert.ToInt32(_value.Substring(iLoop, 1)) > 9) {
                                    bResult = false;
                                    break;
                            }
                            iLoop++;
                        }
                        break;
                    case FieldType.FT_ALNUM:
                        break;
                    case FieldType.FT_CHAR:
                        
                        break;
                    case FieldType.FT_DATE:

                        break;
                    case FieldType.FT_BITS:
                       break;
                     case FieldType.FT_TRACK2:
                       break;
                }
            } catch (Exception) {
                return false;
            }
            return bResult;
        }
       

        public FieldKind kind {
            get {
                return _kind;
            }
            set {
                _kind = value;
            }
        }
        /// <summary>
        /// The caller's bIsStruct and bFixSize decide whether a tag and length are written, while
        /// the field's own fixSize decides odd-length padding. Worked case: tag "A0", FT_NUM,
        /// variable size, maxSize up to 99, value "123", with all flags set gives body "0123",
        /// length "02" and the bytes A0 02 01 23.
        /// </summary>
        public byte[] toByte(bool bCheckNumSize , bool bIsStruct, FixSize bFixSize) {
            byte[] btResult = null;
            string stag = "";
            string sLen = "";
            string tmpValue = "";
            int iValueLen = 0;

            tmpValue = value;
            iValueLen = value.Length;
            if ( (type.Equals(FieldType.FT_NUM) && bCheckNumSize== true ) ||
                     kind.Equals(FieldKind.FK_HEX_NAYAX) || kind.Equals(FieldKind.FK_HEX_SOLEK)) {
                // An odd length is evened out with one nibble: hex kinds append "0" and numeric
                // values get a leading "0". In fixed mode the test uses maxSize, not the current
                // length.
                if ((fixSize.Equals(FixSize.FC_FIX) && maxSize % 2 == 1) ||
                        (fixSize.Equals(FixSize.FS_VAR) && value.Length % 2 == 1)) {
                    if (kind.Equals(FieldKind.FK_HEX_NAYAX) || kind.Equals(FieldKind.FK_HEX_SOLEK)) {
                        tmpValue = tmpValue + "0";
                    } else {
                                tmpValue = "0" + tmpValue;
                    }
                        
                    }
            }
            if (bIsStruct && bFixSize.Equals(FixSize.FS_VAR) && !tagName.Equals("")) {
                // A one-character tag is widened to two, e.g. "5" becomes "05", so it packs into
                // exactly one byte.
                stag = tagName.PadLeft(2, '0');
            }
            // The length counts characters of the unpadded value in four digits when maxSize
            // exceeds 99 and in two otherwise; for a tagged FT_NUM field it is replaced by the
            // padded byte count, e.g. "0123" gives "02".
            if (!stag.Trim().Equals("") || bFixSize.Equals(FixSize.FS_VAR)) {
                if (maxSize > 99) {
                   sLen = iValueLen.ToString().PadLeft(4, '0');
                } else {
                       sLen = iValueLen.ToString().PadLeft(2, '0');
                }
                if (!stag.Trim().Equals("") && type.Equals(FieldType.FT_NUM)) {
                    sLen = (tmpValue.Length/2).ToString().PadLeft(2, '0');
                }
            }
            // FT_BITS values are read as a comma-separated list of decimal byte values ending in a
            // comma: "1,0,5," splits into four pieces and yields the three bytes 1, 0, 5. A blank
            // piece ends the loop, and "0" leaves its slot at zero. No tag or length is added.
            if (type.Equals(FieldType.FT_BITS)) {
                string []ss = tmpValue.Split(',');
               btResult = new byte[ss.Length-1];
               int ii = 0;
                foreach (string s in ss) {
                    if (s.Trim().Equals("")) {
                        break;
                    } else {
                        if (!s.Equals("0")) {
                            btResult[ii] = Convert.ToByte(s);
                        }
                    }

                    ii = ii + 1;
                }

            }
            if (type.Equals(FieldType.FT_CHAR) || type.Equals(FieldType.FT_TRACK2) || type.Equals(FieldType.FT_NUM) || type.Equals(FieldType.FT_ALNUM)) {
                // Hex kinds are always packed as hex pairs, whatever the declared type.
                if (kind.Equals(FieldKind.FK_HEX_NAYAX) || kind.Equals(FieldKind.FK_HEX_SOLEK)) {
                    btResult = convertToByteArr(stag, sLen, tmpValue, FieldType.FT_NUM);
                } else {
                    btResult = convertToByteArr(stag, sLen, tmpValue, type);
                }
                
            }
            
            return btResult;
        }
        /// <summary>
        /// Tag and length characters are joined and packed two per byte, so "A002" becomes 0xA0,
        /// 0x02. Text types are re-encoded from UTF-16 into code page 28598. FT_NUM bodies are
        /// packed two hex characters per byte, and an odd last character is dropped. The header is
        /// put in front only when at least one header byte was written. Any exception makes the
        /// method return null.
        /// </summary>
        public byte[] convertToByteArr(string sTag, string sLen , string s, FieldType t) {
            byte[] btTag = new byte[(sTag.Length + sLen.Length) / 2];
            byte[] btBody = null;
            var btResult =  null as IEnumerable<byte>;
            int iIndex = 0;
            try {
                sTag = sTag + sLen;
                if (!sTag.Trim().Equals("")) {
                    int iTmp1 = 0;
                    int iTmp2 = 0;
                    for (int iLoop = 0; iLoop < sTag.Length - 1; iLoop = iLoop + 2) {
                        iTmp1 = convertCharToInt32(sTag.Substring(iLoop, 1));
                        iTmp2 = convertCharToInt32(sTag.Substring(iLoop + 1, 1));
                        btTag[iIndex++] = Convert.ToByte((iTmp1 * 16) + iTmp2);
                    }
                }
                if ( t.Equals(FieldType.FT_CHAR) || t.Equals(FieldType.FT_ALNUM) || t.Equals (FieldType.FT_TRACK2)) {
                    var btTmp = Encoding.Unicode.GetBytes(s);
                    btBody = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(28598), btTmp);
                }
                if (t.Equals(FieldType.FT_NUM)) {
                    int iTmp1 = 0;
                    int iTmp2 = 0;
                    int iIndex1 = 0;

                    btBody = new byte[s.Length / 2];
                    for (int iLoop = 0; iLoop < s.Length - 1; iLoop = iLoop + 2) {
                         iTmp1 = convertCharToInt32(s.Substring(iLoop, 1));
                         iTmp2 = convertCharToInt32(s.Substring(iLoop + 1, 1));
                        btBody[iIndex1++] = Convert.ToByte((iTmp1 * 16) + iTmp2);
                        }
                }
                if (iIndex > 0) {
                    btResult = btTag.Concat(btBody);
                    btBody = (byte[])btResult.Cast<byte>().ToArray();
                }
            } catch (Exception) {
                return null;
            }
            return btBody;
        }
        /// <summary>
        /// Expects a single uppercase hex character: digits map to 0 to 9, and any other character
        /// maps to its code minus 55, so 'A' to 'F' give 10 to 15. Errors are rethrown to the
        /// caller.
        /// </summary>
        public int convertCharToInt32(string s) {
            int iResult = 0;
            try {
                char tmpChar = Convert.ToChar(s);
                if (tmpChar >= '0' && tmpChar <= '9') {
                    iResult = Convert.ToInt32(s);
                } else {
                    iResult = Convert.ToInt32(Convert.ToChar(s)) - 65 + 10;
                }
            } catch (Exception) {
                throw;
            }
            
            return iResult;

        }
      
        /// <summary>
        /// Returns an empty string for a field not marked as existing. Example: tag "A0", variable
        /// size, value "123" and bCheckNumSize true give "A0" + "03" + "0123". The length is taken
        /// before padding and has at least two digits.
        /// </summary>
        public string sToString(bool bCheckNumSize) {
           string sResult = "";
           
           string tValue = value;
           int iTransferSize = tValue.Length;
           if (!bIsExist) {
               return sResult;
           }
           if (type.Equals(FieldType.FT_NUM) && iTransferSize % 2 == 1 ) {

               if (bCheckNumSize) {
                   tValue = "0" + tValue;
               }
             
           }
           if (fixSize.Equals(FixSize.FS_VAR)) {
               
               if (!tagName.Equals(""))
                   sResult = tagName.PadLeft(2, '0');
               sResult = sResult + iTransferSize.ToString().PadLeft(2, '0');
           }
           sResult = sResult + tValue;
           return sResult;
        }
        public bool isEmpty() {
            // Both a blank value and the string "-1" count as empty.
            if (value.Trim().Equals("") || value.Equals((-1).ToString())) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only for a non-empty trimmed value made entirely of '0' to '9', so the "null"
        /// marker and signed values fail.
        /// </summary>
        public bool isNumerical() {
            string sTmp = value.Trim();
            if (sTmp.Equals("")) {
                return false;
            }
            for (int iLoop = 0; iLoop < sTmp.Length; iLoop++) {
                if (sTmp.Substring(iLoop,1).CompareTo("0") < 0 || sTmp.Substring(iLoop,1).CompareTo("9") > 0) {
                    return false;
                }
            }
            return true;
        }
    }
}
