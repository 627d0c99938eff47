/*
 * Holds one tag request with its entry limits: minimum and maximum digit counts, a validation
 * pattern, and whether empty entry is allowed. TagData and Cancel stay writable after
 * construction.
 */
using System;

namespace TELNOVO.PaymentTransactionEngine
{
    public class EngineCallbackEventArgs : EventArgs
    {
        private TagsObject.Element _tagRequired;
        private string _tagData;
        private bool _cancel;
        
        private int _minDigits;
        private int _maxDigits;
        private string _regexValidate;
        private bool _allowEmptyEntry;


        /// <summary>
        /// Only the six-argument constructor gives this a value; assigning through the property
        /// leaves it unchanged.
        /// </summary>
        public TagsObject.Element TagRequired
        {
            get { return _tagRequired; }
            set { }
        }

        public string TagData
        {
            get { return _tagData; }
            set { _tagData = value; }
        }

        public int MinDigits
        {
            get { return _minDigits; }
            set { _minDigits = value; }
        }

        public int MaxDigits
        {
            get { return _maxDigits; }
            set { _maxDigits = value; }
        }

        public string RegexValidate
        {
            get { return _regexValidate; }
            set { _regexValidate = value; }
        }

        public bool AllowEmptyEntry
        {
            get { return _allowEmptyEntry; }
            set { _allowEmptyEntry = value; }
        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public EngineCallbackEventArgs()
        {

        }

        /// <summary>
        /// defaultValue seeds TagData, and Cancel starts false. The parameterless constructor
        /// instead leaves every field at its default: null data and pattern, zero digit limits, and
        /// the zero Element value.
        /// </summary>
        public EngineCallbackEventArgs(TagsObject.Element tagRequired, int minDigits, int maxDigits, string regexValidate, bool allowEmptyEntry, string defaultValue)
        {
            this._tagRequired = tagRequired;
            this._minDigits = minDigits;
            this._maxDigits = maxDigits;
            this._regexValidate = regexValidate;
            this._allowEmptyEntry = allowEmptyEntry;
            this._cancel = false;
            this._tagData = defaultValue;
        }
    }
}
