/*
 * Stores a rate as a one-digit decimal position, decimalInd, and seven rate digits, changeRate,
 * both untagged numeric sub-fields under an entry with a maximum size of 8. Both getters normalize
 * on read: a blank value is stored back as empty, and any other value is left-padded with zeros to
 * its maxSize. getConversionRate combines the two into a decimal string.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsConversionRate : General {
        private Field _decimalInd;
        private Field _changeRate;
        public clsConversionRate(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 8;
            this._decimalInd = new Field().Init(1, "", FieldType.FT_NUM, true, "", FieldNumber.FN_1);
            this._changeRate = new Field().Init(7, "", FieldType.FT_NUM, true, "", FieldNumber.FN_2);
        }
        public clsConversionRate () {
            
        }
        public Field changeRate {
            get {
                if (_changeRate.value.Trim().Equals("")) {
                    _changeRate.value = "";
                } else {
                    _changeRate.value = _changeRate.value.PadLeft(_changeRate.maxSize, '0');
                }
                return _changeRate;
            }
            set {
                _changeRate = value;
            }
        }

        public Field decimalInd {
            get {
                if (_decimalInd.value.Trim().Equals("")) {
                    _decimalInd.value = "";
                } else {
                    _decimalInd.value = _decimalInd.value.PadLeft(_decimalInd.maxSize, '0');
                }
                return _decimalInd;
            }
            set {
                _decimalInd = value;
            }
        }
        /// <summary>
        /// Puts the point 7 - decimalInd characters from the left: a decimalInd of "3" and a
        /// changeRate of "36512", which is read as "0036512", give "0036.512". A blank or all-zero
        /// decimalInd returns the rate digits unchanged. A position of 8 or 9 gives an empty
        /// string, and any exception, such as one caused by a blank rate, is caught and also gives
        /// an empty string.
        /// </summary>
        public string getConversionRate() {
            string sFinalValue = "";
            int iDecimalInd = 0;
            try {
                if (!decimalInd.value.Trim('0').Equals("")) {

                iDecimalInd = Convert.ToInt32(decimalInd.value);
                if (!iDecimalInd.Equals(-1) && iDecimalInd <= 7) {
                    sFinalValue = changeRate.value.Substring(0, 7 - iDecimalInd) + "." + changeRate.value.Substring(7 - iDecimalInd);
                }
                } else {
                    return changeRate.value;
                }


            } catch (Exception) {
                sFinalValue = "";
            }
            return sFinalValue;
        }
    }
}
