/*
 * Parses a card-swipe string assigned to clientInput into card fields. Assigning the input runs
 * analysisPanTag, which trims stray characters and marks the first non-digit as the separator. It
 * then either keeps the whole string as a bare card number or cuts out a track and passes it to
 * analysisTrack2. That method picks one of three fixed layouts by the first two characters and the
 * separator position, then fills the card, expiry, service-code or account, car and product
 * fields. Failures do not throw out of the parse; their message goes to sException. Afterwards
 * callers can run isNumeric, checkExaminationDigit and checkCardExpired on the stored values.
 */
using System;

namespace RentaLor
{
	class Track2
    {
        #region Data members
        /// <summary>
        /// Raw input as last assigned; the parse rewrites it in place, trimming junk around the
        /// digits and turning the separator into 'D'.
        /// </summary>
        private String _clientInput;
        /// <summary>
        /// Extracted track text; it stays empty when the input is all digits, which tells
        /// analysisPanTag to skip analysisTrack2.
        /// </summary>
        private String _track2;
        /// <summary>
        /// Zero-based position of the separator in the cleaned input, or -1 when none was found.
        /// </summary>
        private int _separatorIndex;
        private String _cardNumber;
        private String _expirationDate;
        private String _serviceCode;

        /// <summary>
        /// Length of the track before it is cut to 37 characters, so the ten-digit layout can tell
        /// a short track from a full one; -1 until a track is analysed.
        /// </summary>
        private int _track2Len;
        private String _bankNumber;
        private String _branchNumber;
        private String _accountNumber;
        private Boolean _bChip;
        private int _usageType;
        private int _discretionaryData;

        private String _companyDelekCode;
        private String _idNumber;
        private String _delekType;
        private String _cvv1;

        private String _carNumber;
        private String _speedometer;
        private String _license;
        private String _product;
        private String _future;

        private String _cvv2;

        /// <summary>
        /// Last error message; parsing writes here instead of throwing and does not clear it, so a
        /// message from an earlier input stays until a caller assigns a new value.
        /// </summary>
        private String _sException;
        /// <summary>
        /// Raised only by the ten-digit layout branch; parsing a later input does not reset it to
        /// false.
        /// </summary>
        private Boolean _bStructTrack2Isr;
        #endregion

        #region get & set
        internal bool bStructTrack2Isr
        {
            get { return _bStructTrack2Isr; }
            set { _bStructTrack2Isr = value; }
        }
        /// <summary>
        /// Get and Set the sException
        /// </summary>
        public String sException
        {
            get
            {
                // Like most getters here, it trims on read and throws if the field was set to
                // null.
                return this._sException.Trim();
            }
            set
            {
                this._sException = value;
            }
        }
        /// <summary>
        /// Get the ClientInput
        /// </summary>
        public String clientInput
        {
            get
            {
                return this._clientInput.Trim();
            }
            set
            {
                // Each assignment reparses from scratch, but fields set by an earlier input that
                // the new one does not reach keep their old values.
                this._clientInput = value;
                analysisPanTag();
            }
        }
        /// <summary>
        /// Get the cvv2
        /// </summary>
        public String cvv2
        {
            get
            {
                return this._cvv2.Trim();
            }
            set
            {
                this._cvv2 = value;
            }
        }

        /// <summary>
        /// Get the track2Len
        /// </summary>
        internal int track2Len
        {
            get
            {
                return _track2Len;
            }
        }

        /// <summary>
        /// Get and Set the speedometer
        /// </summary>
        internal String speedometer
        {
            get
            {
                return _speedometer.Trim();
            }
            set
            {
                _speedometer = value;
            }
        }
        /// <summary>
        /// Get and Set the carNumber
        /// </summary>
        internal String carNumber
        {
            get
            {
                return _carNumber.Trim();
            }
            set
            {
                _carNumber = value;
            }
        }
        /// <summary>
        /// Get the cvv1
        /// </summary>
        internal String cvv1
        {
            get
            {
                return _cvv1.Trim();
            }
            set
            {
                _cvv1 = value;
            }
        }
        /// <summary>
        /// Get and Set the delekType
        /// </summary>
        internal String delekType
        {
            get
            {
                return _delekType.Trim();
            }
            set
            {
                _delekType = value;
            }
        }
        /// <summary>
        /// Get and Set the idNumber
        /// </summary>
        internal String idNumber
        {
            get
            {
                return _idNumber.Trim();
            }
            set
            {
                _idNumber = value;
            }
        }
        /// <summary>
        /// Get and Set the companyDelekCode
        /// </summary>
        internal String companyDelekCode
        {
            get
            {
                return _companyDelekCode.Trim();
            }
            set
            {
                _companyDelekCode = value;
            }
        }

        /// <summary>
        /// Get and Set the discretionaryData
        /// </summary>
        internal int discretionaryData
        {
            get
            {
                return _discretionaryData;
            }
            set
            {
                _discretionaryData = value;
            }
        }
        /// <summary>
        /// Get and Set the usageType
        /// </summary>
        internal int usageType
        {
            get
            {
                return _usageType;
            }
            set
            {
                _usageType = value;
            }
        }
        /// <summary>
        /// Get and Set the bChip
        /// </summary>
        internal Boolean bChip
        {
            get
            {
                return _bChip;
            }
            set
            {
                _bChip = value;
            }
        }
        /// <summary>
        /// Get and Set the accountNumber
        /// </summary>
        internal String accountNumber
        {
            get
            {
                return _accountNumber.Trim();
            }
            set
            {
                _accountNumber = value;
            }
        }
        /// <summary>
        /// Get and Set the branchNumber
        /// </summary>
        internal String branchNumber
        {
            get
            {
                return _branchNumber.Trim();
            }
            set
            {
                _branchNumber = value;
            }
        }
        /// <summary>
        /// Get and Set the bankNumber
        /// </summary>
        internal String bankNumber
        {
            get
            {
                return _bankNumber.Trim();
            }
            set
            {
                _bankNumber = value;
            }
        }
        /// <summary>
        /// Get the serviceCode
        /// </summary>
        internal String serviceCode
        {
            get
            {
                return _serviceCode.Trim();
            }
        }
        /// <summary>
        /// Get and Set the expirationDate
        /// </summary>
        internal String expirationDate
        {
            get
            {
                return _expirationDate.Trim();
            }
            set
            {
                // The trimmed value is stored before validation, so a rejected value still stays
                // in the field and only sException reports the rejection.
                _expirationDate = value.Trim();
                for (int i = 0; i < _expirationDate.Length; i++)
                {
                    // Compares one character at a time as strings, accepting only '0' through '9';
                    // an empty value passes the loop.
                    if (!(String.Compare(_expirationDate.Substring(i, 1), "0") >= 0 && String.Compare(_expirationDate.Substring(i, 1), "9") <= 0))
                    {
                        sException = "expirationDate is out of range";
                        return;
                    }
                }
                int iMonth = Convert.ToInt32(_expirationDate.Substring(2));
            }
        }
        /// <summary>
        /// Get the cardNumber
        /// </summary>
        internal String cardNumber
        {
            get
            {
                return _cardNumber.Trim();
            }
            set
            {
                _cardNumber = value;
                // Short numbers are zero-padded on the left to ten digits, so "12345" is stored as
                // "0000012345" and then falls under the ten-digit check-digit rule.
                if (_cardNumber.Trim().Length < 10)
                {
                    _cardNumber = cardNumber.Trim().PadLeft(10, '0'); ;
                }
            }
        }

        /// <summary>
        /// Get and Set the separatorIndex
        /// </summary>
        internal int separatorIndex
        {
            get
            {
                return _separatorIndex;
            }
            set
            {
                _separatorIndex = value;
            }
        }
        /// <summary>
        /// Get the track2
        /// </summary>
        internal String track2
        {
            get
            {
                return _track2.Trim();
            }
        }
        /// <summary>
        /// Get and Set the future
        /// </summary>
        internal String future
        {
            get
            {
                return _future.Trim();
            }
            set
            {
                _future = value;
            }
        }
        /// <summary>
        /// Get and Set the product
        /// </summary>
        internal String product
        {
            get
            {
                return _product.Trim();
            }
            set
            {
                _product = value;
            }
        }
        /// <summary>
        /// Get and Set the license
        /// </summary>
        internal String license
        {
            get
            {
                return _license.Trim();
            }
            set
            {
                _license = value;
            }
        }
        #endregion
        #region Constructor
        public Track2()
		{
            _clientInput = "";
            _track2 = "";
            _separatorIndex = -1;
            _cardNumber = "";
            _expirationDate = "";
            _bankNumber = "";
            _branchNumber = "";
            _accountNumber = "";

            _companyDelekCode = "";
            _idNumber = "";
            _delekType = "";
            _cvv1 = "";

            _carNumber = "";
            _speedometer = "";
            _license = "";
            _product = "";
            _future = "";

            _cvv2 = "";

            _serviceCode = "";
            _track2Len = -1;
            _usageType = -1;
            _discretionaryData = -1;
            _bChip = false;
            _sException = "";
            _bStructTrack2Isr = false;
       }
        #endregion

        #region functions
        /// <summary>
        /// Checks each character of the trimmed card number with Char.IsNumber, which also accepts
        /// numeric characters outside '0'..'9'; an empty card number yields true.
        /// </summary>
        internal Boolean isNumeric()
        {
            try
            {
                for (int i = 0; i < cardNumber.Length; i++)
                {
                    if (!Char.IsNumber(cardNumber, i))
                    {
                        sException = "card not numeric";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                sException = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the check digit of cardNumber; a non-digit makes Convert.ToInt32 throw, which
        /// is caught and reported as false with the message in sException.
        /// </summary>
        internal Boolean checkExaminationDigit()
        {
            try
            {
                //sum of the weighted digits
                int iSum = 0;
                //a factor of the sum 
                int iFactor;

                // Ten-digit numbers use a weighted sum modulo 11: the rightmost digit is
                // multiplied by 1, the next by 2, up to 10 for the leftmost. For "0000000019", 9 x
                // 1 + 1 x 2 = 11, so the check passes.
                if (cardNumber.Length == 10)
                {
                    //ISR
                    int iOneTwo = 1;
                    iFactor = 11;
                    for (int i = cardNumber.Length; i > 0; i--)
                    {
                        iSum += Convert.ToInt32(cardNumber.Substring((i - 1), 1)) * iOneTwo;
                        iOneTwo++;
                    }
                }
                else
                {
                    //Visa,Master ... 
                    bool bTwoZero = true;
                    iFactor = 10;
                    // Other lengths use the Luhn scheme: starting from the rightmost digit, every
                    // second digit is doubled. For "79927398713" the kept digits add to 42 and the
                    // reduced doubled ones to 28, total 70, divisible by 10.
                    for (int i = cardNumber.Length; i > 0; i--)
                    {
                        int iVal;
                        if (bTwoZero)
                        {
                            iVal = Convert.ToInt32(_cardNumber.Substring((i - 1), 1));
                        }
                        else
                        {
                            iVal = Convert.ToInt32(_cardNumber.Substring((i - 1), 1)) * 2;
                        }

                        if (iVal >= 10)
                        {
                            // Adds the tens and units of a doubled digit, e.g. 16 becomes 1 + 6 =
                            // 7; a doubled digit is at most 18, so two characters always suffice.
                            iVal = Convert.ToInt32(Convert.ToString(iVal).Substring(0, 1)) + Convert.ToInt32(Convert.ToString(iVal).Substring(1, 1));
                        }
                        iSum += iVal;
                        bTwoZero = !bTwoZero;
                    }
                }
                if ((iSum % iFactor) == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                sException = e.Message;
                return false;
            }
        }

        internal Boolean checkCardExpired()
        {
            try
            {
                // Both sides are yyMM numbers, so integer order matches year-then-month order; the
                // card counts as expired only once the current month is past its expiry month, not
                // during it.
                if (Convert.ToInt32(expirationDate) < Convert.ToInt32(DateTime.Now.ToString("yyMM")))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                sException = e.Message;
                // An unparseable or empty expirationDate counts as expired, so a card with no date
                // does not pass this check.
                return true;
            }
            return false;

        }
        //get clientInput and check the cards
        internal void analysisPanTag()
        {
            try
            {
                // The literal input "chip" (any case, surrounding spaces ignored) is accepted
                // without parsing and leaves every parsed field at its previous value.
                if (clientInput.ToLower().Equals("chip") == false)
                {
                    // Checked after the getter call above, so a null input throws there first and
                    // the catch records the runtime's null-reference message rather than "Missing
                    // pan".
                    if(String.IsNullOrWhiteSpace(_clientInput))
                    {
                        sException = "Missing pan";
                        return;
                    }
                    //clean to the track2
                    int indexEnd = clientInput.IndexOf('*');
                    // Without a '*' terminator, leading and trailing non-digits are removed:
                    // ";1234=5678?" becomes "1234=5678". The backward scan stops at index 1 and
                    // does not inspect the first character.
                    if (indexEnd == -1)
                    {
                        int index = 0;
                        //from beginning of the Track2
                        for (; index < clientInput.Length; index++)
                        {
                            if (clientInput[index] >= '0' && clientInput[index] <= '9')
                                break;
                        }
                        if (index > 0)
                            _clientInput = clientInput.Substring(index);
                        //from end of the Track2
                        index = clientInput.Length - 1;
                        for (; index > 0; index--)
                        {
                            if (clientInput[index] >= '0' && clientInput[index] <= '9')
                                break;
                        }
                        if (index < clientInput.Length - 1)
                            _clientInput = clientInput.Substring(0, index + 1);
                    }
                    //get separator 
                    separatorIndex = findSeparator();
                    //get track2 
                    if (indexEnd != -1)
                    {
                        // A separator at position 1 means only one character precedes it, which is
                        // rejected as a track without a real separator.
                        if (separatorIndex == 1)
                        {
                            sException = "Wrong pan (track2 without separator)";
                            return;
                        }
                        // With a '*', the track is everything before it, cut at the index found
                        // before findSeparator rewrote any character.
                        _track2 = clientInput.Substring(0, indexEnd);
                    }
                    else if (separatorIndex != -1)
                    {
                        _track2 = clientInput;
                    }
                    else
                    {
                        // An all-digit input is taken as a bare card number, so track2 stays empty
                        // and no track analysis runs; the setter pads it to ten digits if shorter.
                        cardNumber = clientInput;
                    }
                    //The track2 was analysis
                    if (track2.Equals("") == false)
                    {
                        // Passes the position just after the separator, which is where the expiry
                        // begins in the generic layout.
                        analysisTrack2(separatorIndex + 1);
                    }
                }
                return;
            }
            catch (Exception e)
            {
                sException = e.Message;
                return;
            }
        }
        //find the separator in clientInput, return the index 
        private int findSeparator()
        {
            // This local shadows the property of the same name; the property is set only by the
            // caller from the return value.
            int separatorIndex = -1;
            try
            {
                for (int index = 0; index < clientInput.Length; index++)
                {
                    // Any character outside '0'..'9' counts as the separator: '=' in "1234=5678"
                    // gives 4, and the input becomes "1234D5678".
                    if (clientInput[index] < '0' || clientInput[index] > '9')
                    {
                        separatorIndex = index;
                        break;
                    }
                }
                //clean the "seprator" from the clientInput
                if (!separatorIndex.Equals(-1))
                    _clientInput = clientInput.Substring(0, separatorIndex) + "D" + clientInput.Substring(separatorIndex + 1);
            }
            catch (Exception e)
            {
                sException = e.Message;
            }
            return separatorIndex;
        }
        //Track2 analysis
        private void analysisTrack2(int separatorIndex)
        {
            try
            {
                // Records the length before truncation so the ten-digit layout can demand at least
                // 37 characters even though the track itself is capped at 37.
                _track2Len = track2.Length;
                if (track2Len > 37)
                {
                    _track2 = _track2.Substring(0, 37);
                }
                String track22 = track2.Substring(0, 2);
                // These prefixes select the ten-digit layout, parsed only when the separator is at
                // index 17. With any other separator position the method returns, leaving the card
                // fields unchanged, so these prefixes never reach the generic parse.
                if (track22.Equals("10") || track22.Equals("11") ||
                    track22.Equals("12") || track22.Equals("20") || track22.Equals("31"))
                {
                    if (separatorIndex == 18)
                    {
                        //Chack ISRACARD  or Isracard PL card and Isracard 10 digit
                        isracardAnalysis();
                    }
                    return;
                }
                else if (track22.Equals("77") && separatorIndex == 17 && track2.Substring(16, 1).Equals("D"))
                {
                    //Check for DualyLeumicard
                    dualyLeumicardAnalysis();
                    return;
                }
                // Generic layout: card number before the separator, four expiry characters after
                // it, then a three-character service code. With the separator at index 16 the
                // parameter is 17, so the card is characters 0 to 15, expiry 17 to 20 and service
                // code 21 to 23. A track too short for these cuts throws and is caught into
                // sException.
                cardNumber = track2.Substring(0, (separatorIndex - 1));
                expirationDate = _track2.Substring(separatorIndex, 4);
                _serviceCode = track2.Substring(separatorIndex + 4, 3);
                return;
            }
            catch (Exception e)
            {
                sException = e.Message;
            }
        }
        private void isracardAnalysis()
        {
            try
            {
                // The flag is raised before the length and digit checks, so it stays true even
                // when this layout is then rejected.
                bStructTrack2Isr = true;
                if (track2Len < 37)
                {
                    sException = "In Isracard PL card and Isracard 10 digit, it must have 37 digit in track2";
                }
                else if (Convert.ToInt32(track2.Substring(19, 1)) < 0 || Convert.ToInt32(track2.Substring(19, 1)) > 9 ||
                        Convert.ToInt32(track2.Substring(16, 1)) < 0 || Convert.ToInt32(track2.Substring(16, 1)) > 9 ||
                        Convert.ToInt32(track2.Substring(36, 1)) < 0 || Convert.ToInt32(track2.Substring(36, 1)) > 9)
                {
                    sException = "In Isracard PL card and Isracard 10 digit ,pos 20/17/37 isn't valid";
                }
                else
                {
                    // Builds the ten-digit card number from scattered positions: a lead character
                    // (character 16, or "0" when that is '9'), then characters 36, 19, 20 to 25
                    // and 26, giving 1 + 1 + 1 + 6 + 1 = 10 digits.
                    if (track2.Substring(16, 1).Equals("9"))
                    {
                        cardNumber = "0" + track2.Substring(36, 1) + track2.Substring(19, 1) + track2.Substring(20, 6) + track2.Substring(26, 1);
                    }
                    else
                    {
                        cardNumber = track2.Substring(16, 1) + track2.Substring(36, 1) + track2.Substring(19, 1) + track2.Substring(20, 6) + track2.Substring(26, 1);
                    }
                    // Remaining fixed offsets: expiry 32 to 35, bank 2 to 4, branch 5 to 7,
                    // account 8 to 14 (also copied to carNumber), usage type at 18 and
                    // discretionary data 28 to 31.
                    expirationDate = track2.Substring(32, 4);
                    _bankNumber = track2.Substring(2, 3);
                    _branchNumber = track2.Substring(5, 3);
                    _accountNumber = track2.Substring(8, 7);
                    _carNumber = _accountNumber;
                    // Any character other than '0' at position 15 sets bChip.
                    if (track2.Substring(15, 1).Equals("0"))
                    {
                        _bChip = false;
                    }
                    else
                    {
                        _bChip = true;
                    }
                    _usageType = Convert.ToInt32(track2.Substring(18, 1));
                    _discretionaryData = Convert.ToInt32(track2.Substring(28, 4));
                }
            }
            catch (Exception e)
            {
                sException = e.Message;
            }
        }

        private void dualyLeumicardAnalysis()
        {
            try
            {
                // Fixed offsets from card number 0 to 15 through future at 36; a shorter track
                // makes a Substring throw, and fields assigned before that point keep their new
                // values while the rest keep old ones.
                cardNumber = track2.Substring(0, 16);
                expirationDate = track2.Substring(17, 4);
                _carNumber = track2.Substring(21, 7);
                _speedometer = track2.Substring(28, 1);
                _cvv1 = track2.Substring(29, 3);
                _license = track2.Substring(32, 1);
                _delekType = track2.Substring(33, 2);
                _product = track2.Substring(35, 1);
                _future = track2.Substring(36, 1);
            }
            catch (Exception e)
            {
                sException = e.Message;
            }
        }
        #endregion
    }
}
