/*
 * Defines INTIN, a flat record of many named input fields. Each field is kept in a private string
 * (one in a bool) behind a property, and most of those properties trim the text when it is set and
 * again when it is read. The Mti, TranType, CreditTerms and AshReasonCredit properties take enum
 * values, store them as decimal text and parse that text back on every read. Many setters also
 * call CheckNumericAndGetValue, which maps any non-integer to -1, but only the enum getters and
 * SelfServiceTrans use what it returns. A few setters rewrite special inputs, such as "-1" or the
 * dots in Amount. Most backing fields start as null, so most properties must be set before they
 * are read.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RentaLor
{
    public class INTIN
    {
        /// <summary>
        /// None of these fields is initialised, so each one is null until its setter runs. Every
        /// string getter except DueDate calls Trim on its field, so reading the property before it
        /// has been set throws NullReferenceException. Every setter except DueDate's also calls
        /// value.Trim(), so assigning null throws as well.
        /// </summary>
        private string _terminalId;
        private string _expirationDate;
        private string _termNo;
        /// <summary>
        /// Holds an enum's integer as decimal text such as "100", not the member's name; _tranType,
        /// _creditTerms and _ashReasonCredit use the same form.
        /// </summary>
        private string _mti;
        private string _tranType;
        private string _amount;
        private string _conversionAmount;
        private string _conversionRate;
        private string _rrn;
        private string _authorizationNo;
        private string _authorizationCodeSolek;
        private string _authorizationCodeManpik;
        private string _cvv2;
        private string _id;
        private string _eci;
        private string _cavvUcaf;
        private string _xid;
        private string _specialProjectInfo1;
        /// <summary>
        /// The only non-string field, so it defaults to false and SelfServiceTrans reads "0" even
        /// before it has been set.
        /// </summary>
        private bool _selfServiceTrans;
        private string _specialProjectCode;
        private string _otp;
        private string _capDpa;
        private string _cashbackAmount;
        private string _tip;
        private string _ipayCode;
        private string _commission;
        private string _firstPayment;
        private string _notFirstPayment;
        /// <summary>
        /// Shared by the NoPayments and noPayments properties, so assigning either one changes what
        /// both return.
        /// </summary>
        private string _noPayments;
        private string _indexPayment;
        private string _deferMonths;
        private string _ipayAmount;
        private string _ipayNumber;
        private string _dueDate;
        private string _ipayPercent;
        private string _offerCode;
        private string _productCode;
        private string _originalUid;
        private string _originalTranDate;
        private string _originalTranTime;
        private string _originalAmount;
        private string _originalAuthorizedAmount;
        private string _originalAuthNumber;
        private string _originalAuthSolekNum;
        private string _originalAuthorizationCodeSolek;
        private string _originalAuthorizationCodeManpik;
        private string _originalLinkIncrAuth;
        private string _addendum1;
        private string _sapakMutavNo;
        private string _address;
        private string _city;
        private string _zip;
        private string _standardOrder;
        private string _standardOrderTotalNo;
        private string _standardOrderTotalSum;
        private string _standardOrderUniqueRef;
        private string _standardOrderFreq;
        private string _gasolineType;
        private string _gasolineLiter;
        private string _oilLiter;
        private string _oilAmount;
        private string _speedometer;
        private string _carNumber;
        private string _serviceAmount;
        private string _clubNumber;
        private string _ashReasonCredit;
        private string _parameterJ;
        private string _giftCode;
        private string _cardSeqNumber;
        private string _cellular;
        private string _generic01;
        private string _clientInputPan;
        private string _panEntryMode;
        private string _creditTerms;
        private string _currency;
        private string _conversionCurrency;
        private string _xmlStr;

        /// <summary>
        /// The private setter means only code inside INTIN can assign it; the parameterless
        /// constructor sets it to "001".
        /// </summary>
        public string Command
        {
            get;
            private set;
        }

        /// <summary>
        /// An auto-property with no trimming. It is the one property the string constructor sets on
        /// the new object, and it is the raw text passed in.
        /// </summary>
        public string XmlIntIn
        {
            get;
            set;
        }

        /// <summary>
        /// This is the usual pattern for the string properties: the setter stores trimmed text and
        /// the getter trims again, so surrounding spaces never come back out. For example, " 123 "
        /// is stored and returned as "123".
        /// </summary>
        public string TerminalId
        {
            get
            {
                return this._terminalId.Trim();
            }
            set
            {
                this._terminalId = value.Trim();
            }
        }

        public string ExpirationDate
        {
            get
            {
                return this._expirationDate.Trim();
            }
            set
            {
                this._expirationDate = value.Trim();
            }
        }

        public Enums.Mti Mti
        {
            get
            {
                // Parses the stored decimal text and casts the result. With "100" stored, this
                // returns MTI_DEBIT_S_100, whose value 0x64 is 100. Text that is not a number
                // gives (Mti)-1, which matches no member.
                return (Enums.Mti)this.CheckNumericAndGetValue(this._mti);
            }
            set
            {
                // Keeps the number, not the name: MTI_DEBIT_S_100 is stored as "100" and parsed
                // back in the getter.
                this._mti = Convert.ToString((int)value);
            }
        }

        public Enums.TranType TranType
        {
            get
            {
                return (Enums.TranType)this.CheckNumericAndGetValue(this._tranType);
            }
            set
            {
                this._tranType = Convert.ToString((int)value);
            }
        }

        /// <summary>
        /// An auto-property unrelated to _tranType, so setting TranType leaves iTranType unchanged
        /// and the other way round.
        /// </summary>
        public Enums.TranType iTranType { get; set; }

        public string Amount
        {
            get
            {
                // The getter removes dots as well, but any value stored through the setter has
                // already lost them.
                return this._amount.Trim().Replace(".", "");
            }
            set
            {
                // Trims spaces, strips all leading zeros, then removes every dot. For example, "
                // 0012.50 " becomes "1250", "0.75" becomes ".75" and then "75", and "000" becomes
                // the empty string.
                this._amount = value.Trim().TrimStart(new char[]
                {
                    '0'
                }).Replace(".", "");
            }
        }

        public string ConversionAmount
        {
            get
            {
                return this._conversionAmount.Trim();
            }
            set
            {
                this._conversionAmount = value.Trim();
                // The value returned by the check is not kept, so the trimmed input is stored
                // whether or not it is numeric. The same holds for every setter below that calls
                // CheckNumericAndGetValue without using its result.
                this.CheckNumericAndGetValue(this._conversionAmount);
            }
        }

        public string ConversionRate
        {
            get
            {
                return this._conversionRate.Trim();
            }
            set
            {
                this._conversionRate = value.Trim();
            }
        }

        public string TermNo
        {
            get
            {
                return this._termNo.Trim();
            }
            set
            {
                this._termNo = value.Trim();
                this.CheckNumericAndGetValue(this._termNo);
            }
        }

        public string PanEntryMode
        {
            get
            {
                return this._panEntryMode.Trim();
            }
            set
            {
                this._panEntryMode = value.Trim();
            }
        }

        internal string CardSeqNumber
        {
            get
            {
                return this._cardSeqNumber.Trim();
            }
            set
            {
                this._cardSeqNumber = value.Trim();
            }
        }

        public string rrn
        {
            get
            {
                return this._rrn.Trim();
            }
            set
            {
                this._rrn = value.Trim();
            }
        }

        public string authorizationNo
        {
            get
            {
                return this._authorizationNo.Trim();
            }
            set
            {
                this._authorizationNo = value.Trim();
            }
        }

        public string authorizationCodeSolek
        {
            get
            {
                return this._authorizationCodeSolek.Trim();
            }
            set
            {
                this._authorizationCodeSolek = value.Trim();
                // Exactly "-1", after trimming, is replaced by "0" before the check. Other
                // negative values such as "-10" are stored unchanged.
                if (this._authorizationCodeSolek.Equals("-1"))
                {
                    this._authorizationCodeSolek = "0";
                }
                this.CheckNumericAndGetValue(this._authorizationCodeSolek);
            }
        }

        public string authorizationCodeManpik
        {
            get
            {
                return this._authorizationCodeManpik.Trim();
            }
            set
            {
                this._authorizationCodeManpik = value.Trim();
                // The same rule as authorizationCodeSolek: only a trimmed "-1" becomes "0".
                if (this._authorizationCodeManpik.Equals("-1"))
                {
                    this._authorizationCodeManpik = "0";
                }
                this.CheckNumericAndGetValue(this._authorizationCodeManpik);
            }
        }

        public string Cvv2
        {
            get
            {
                return this._cvv2.Trim();
            }
            set
            {
                this._cvv2 = value.Trim();
            }
        }

        public string id
        {
            get
            {
                return this._id.Trim();
            }
            set
            {
                this._id = value.Trim();
                this.CheckNumericAndGetValue(this._id);
            }
        }

        public string specialProjectInfo1
        {
            get
            {
                return this._specialProjectInfo1.Trim();
            }
            set
            {
                this._specialProjectInfo1 = value.Trim();
                this.CheckNumericAndGetValue(this._specialProjectInfo1);
            }
        }

        public string specialProjectCode
        {
            get
            {
                return this._specialProjectCode.Trim();
            }
            set
            {
                this._specialProjectCode = value.Trim();
                this.CheckNumericAndGetValue(this._specialProjectCode);
            }
        }

        public string Currency
        {
            get
            {
                return this._currency.Trim();
            }
            set
            {
                this._currency = value.Trim();
            }
        }

        public string ConversionCurrency
        {
            get
            {
                return this._conversionCurrency.Trim();
            }
            set
            {
                this._conversionCurrency = value.Trim();
            }
        }

        public string Eci
        {
            get
            {
                return this._eci.Trim();
            }
            set
            {
                this._eci = value.Trim();
                this.CheckNumericAndGetValue(this._eci);
            }
        }

        public string CavvUcaf
        {
            get
            {
                return this._cavvUcaf.Trim();
            }
            set
            {
                this._cavvUcaf = value.Trim();
            }
        }

        public string Xid
        {
            get
            {
                return this._xid.Trim();
            }
            set
            {
                this._xid = value.Trim();
            }
        }

        public string otp
        {
            get
            {
                return this._otp.Trim();
            }
            set
            {
                this._otp = value.Trim();
                this.CheckNumericAndGetValue(this._otp);
            }
        }

        public string capDpa
        {
            get
            {
                return this._capDpa.Trim();
            }
            set
            {
                this._capDpa = value.Trim();
                this.CheckNumericAndGetValue(this._capDpa);
            }
        }

        public string cashbackAmount
        {
            get
            {
                return this._cashbackAmount.Trim();
            }
            set
            {
                this._cashbackAmount = value.Trim();
                this.CheckNumericAndGetValue(this._cashbackAmount);
            }
        }

        public string Tip
        {
            get
            {
                return this._tip.Trim();
            }
            set
            {
                this._tip = value.Trim();
                this.CheckNumericAndGetValue(this._tip);
            }
        }

        public string IpayCode
        {
            get
            {
                return this._ipayCode.Trim();
            }
            set
            {
                this._ipayCode = value.Trim();
            }
        }

        public string commission
        {
            get
            {
                return this._commission.Trim();
            }
            set
            {
                this._commission = value.Trim();
                this.CheckNumericAndGetValue(this._commission);
            }
        }

        public Enums.CreditTerms CreditTerms
        {
            get
            {
                // Reads the text back as a number; "6" gives CREDIT_TERMS_6. Text that is not a
                // number gives (CreditTerms)-1.
                return (Enums.CreditTerms)this.CheckNumericAndGetValue(this._creditTerms);
            }
            set
            {
                this._creditTerms = Convert.ToString((int)value);
            }
        }

        public string FirstPayment
        {
            get
            {
                return this._firstPayment.Trim();
            }
            set
            {
                this._firstPayment = value.Trim();
                this.CheckNumericAndGetValue(this._firstPayment);
            }
        }

        public string NotFirstPayment
        {
            get
            {
                return this._notFirstPayment.Trim();
            }
            set
            {
                this._notFirstPayment = value.Trim();
                this.CheckNumericAndGetValue(this._notFirstPayment);
            }
        }

        public string NoPayments
        {
            get
            {
                return this._noPayments.Trim();
            }
            set
            {
                this._noPayments = value.Trim();
            }
        }

        public string IndexPayment
        {
            get
            {
                return this._indexPayment.Trim();
            }
            set
            {
                this._indexPayment = value.Trim();
            }
        }

        /// <summary>
        /// Another name for NoPayments over the same _noPayments field.
        /// </summary>
        public string noPayments
        {
            get
            {
                return this._noPayments.Trim();
            }
            set
            {
                this._noPayments = value.Trim();
            }
        }

        public string DeferMonths
        {
            get
            {
                return this._deferMonths.Trim();
            }
            set
            {
                this._deferMonths = value.Trim();
            }
        }

        public string IpayAmount
        {
            get
            {
                return this._ipayAmount.Trim();
            }
            set
            {
                this._ipayAmount = value.Trim();
                this.CheckNumericAndGetValue(this._ipayAmount);
            }
        }

        public string IpayNumber
        {
            get
            {
                return this._ipayNumber.Trim();
            }
            set
            {
                this._ipayNumber = value.Trim();
                this.CheckNumericAndGetValue(this._ipayNumber);
            }
        }

        /// <summary>
        /// The only string property with no Trim on either side, so it accepts null and returns it,
        /// and it keeps any surrounding spaces.
        /// </summary>
        public string DueDate
        {
            get
            {
                return this._dueDate;
            }
            set
            {
                this._dueDate = value;
            }
        }

        public string IpayPercent
        {
            get
            {
                return this._ipayPercent.Trim();
            }
            set
            {
                this._ipayPercent = value.Trim();
                this.CheckNumericAndGetValue(this._ipayPercent);
            }
        }

        public string OfferCode
        {
            get
            {
                return this._offerCode.Trim();
            }
            set
            {
                this._offerCode = value.Trim();
            }
        }

        public string ProductCode
        {
            get
            {
                return this._productCode.Trim();
            }
            set
            {
                this._productCode = value.Trim();
                this.CheckNumericAndGetValue(this._productCode);
            }
        }

        public string SelfServiceTrans
        {
            get
            {
                // Turns the stored bool back into "1" or "0".
                if (!this._selfServiceTrans)
                {
                    return "0";
                }
                return "1";
            }
            set
            {
                // True only when the text parses to exactly 1. So "1", " 01 " and "+1" give true,
                // while "2", "yes" and "" give false; "" gives false because the check returns -1
                // for it.
                this._selfServiceTrans = (this.CheckNumericAndGetValue(value) == 1);
            }
        }

        public string OriginalUid
        {
            get
            {
                return this._originalUid.Trim();
            }
            set
            {
                this._originalUid = value.Trim();
                this.CheckNumericAndGetValue(this._originalUid);
            }
        }

        public string OriginalTranDate
        {
            get
            {
                return this._originalTranDate.Trim();
            }
            set
            {
                this._originalTranDate = value.Trim();
                this.CheckNumericAndGetValue(this._originalTranDate);
            }
        }

        public string OriginalTranTime
        {
            get
            {
                return this._originalTranTime.Trim();
            }
            set
            {
                this._originalTranTime = value.Trim();
                this.CheckNumericAndGetValue(this._originalTranTime);
            }
        }

        public string OriginalAmount
        {
            get
            {
                return this._originalAmount.Trim();
            }
            set
            {
                this._originalAmount = value.Trim();
                this.CheckNumericAndGetValue(this._originalAmount);
            }
        }

        public string OriginalAuthorizedAmount
        {
            get
            {
                return this._originalAuthorizedAmount.Trim();
            }
            set
            {
                this._originalAuthorizedAmount = value.Trim();
                this.CheckNumericAndGetValue(this._originalAuthorizedAmount);
            }
        }

        public string OriginalAuthNumber
        {
            get
            {
                return this._originalAuthNumber.Trim();
            }
            set
            {
                this._originalAuthNumber = value.Trim();
            }
        }

        public string OriginalAuthSolekNum
        {
            get
            {
                return this._originalAuthSolekNum.Trim();
            }
            set
            {
                this._originalAuthSolekNum = value.Trim();
            }
        }

        public string OriginalAuthorizationCodeSolek
        {
            get
            {
                return this._originalAuthorizationCodeSolek.Trim();
            }
            set
            {
                this._originalAuthorizationCodeSolek = value.Trim();
            }
        }

        public string OriginalAuthorizationCodeManpik
        {
            get
            {
                return this._originalAuthorizationCodeManpik.Trim();
            }
            set
            {
                // Stores the value untrimmed; the getter trims when it reads. Assigning null
                // succeeds here, but a later read then throws NullReferenceException.
                this._originalAuthorizationCodeManpik = value;
            }
        }

        public string OriginalLinkIncrAuth
        {
            get
            {
                return this._originalLinkIncrAuth.Trim();
            }
            set
            {
                // The same arrangement as OriginalAuthorizationCodeManpik: no trim on set, trim on
                // get.
                this._originalLinkIncrAuth = value;
            }
        }

        public string Addendum1
        {
            get
            {
                return this._addendum1.Trim();
            }
            set
            {
                this._addendum1 = value.Trim();
            }
        }

        public string SapakMutavNo
        {
            get
            {
                return this._sapakMutavNo.Trim();
            }
            set
            {
                this._sapakMutavNo = value.Trim();
                this.CheckNumericAndGetValue(this._sapakMutavNo);
            }
        }

        public string Address
        {
            get
            {
                return this._address.Trim();
            }
            set
            {
                this._address = value.Trim();
            }
        }

        public string City
        {
            get
            {
                return this._city.Trim();
            }
            set
            {
                this._city = value.Trim();
            }
        }

        public string Zip
        {
            get
            {
                return this._zip.Trim();
            }
            set
            {
                this._zip = value.Trim();
                this.CheckNumericAndGetValue(this._zip);
            }
        }

        public string StndOrdrNo
        {
            get
            {
                return this._standardOrder.Trim();
            }
            set
            {
                this._standardOrder = value.Trim();
            }
        }

        public string StndOrdrTotalNo
        {
            get
            {
                return this._standardOrderTotalNo.Trim();
            }
            set
            {
                this._standardOrderTotalNo = value.Trim();
            }
        }

        public string StndOrdrTotalSum
        {
            get
            {
                return this._standardOrderTotalSum.Trim();
            }
            set
            {
                this._standardOrderTotalSum = value.Trim();
            }
        }

        public string StndOrdrUniqueRef
        {
            get
            {
                return this._standardOrderUniqueRef.Trim();
            }
            set
            {
                this._standardOrderUniqueRef = value.Trim();
            }
        }

        public string StndOrdrFreq
        {
            get
            {
                return this._standardOrderFreq.Trim();
            }
            set
            {
                this._standardOrderFreq = value.Trim();
            }
        }

        public string GasolineType
        {
            get
            {
                return this._gasolineType.Trim();
            }
            set
            {
                this._gasolineType = value.Trim();
                // The check runs first and its result is not used. Then a trimmed "-1" is turned
                // into the empty string, so GasolineType returns "" for it.
                this.CheckNumericAndGetValue(this._gasolineType);

                if (this._gasolineType.Equals("-1"))
                {
                    this._gasolineType = "";
                }
            }
        }

        public string GasolineLiter
        {
            get
            {
                return this._gasolineLiter.Trim();
            }
            set
            {
                this._gasolineLiter = value.Trim();
                this.CheckNumericAndGetValue(this._gasolineLiter);
            }
        }

        public string OilLiter
        {
            get
            {
                return this._oilLiter.Trim();
            }
            set
            {
                this._oilLiter = value.Trim();
                this.CheckNumericAndGetValue(this._oilLiter);
            }
        }

        public string OilAmount
        {
            get
            {
                return this._oilAmount.Trim();
            }
            set
            {
                this._oilAmount = value.Trim();
                this.CheckNumericAndGetValue(this._oilAmount);
            }
        }

        public string Speedometer
        {
            get
            {
                return this._speedometer.Trim();
            }
            set
            {
                this._speedometer = value.Trim();
                this.CheckNumericAndGetValue(this._speedometer);
            }
        }

        public string CarNumber
        {
            get
            {
                return this._carNumber.Trim();
            }
            set
            {
                this._carNumber = value.Trim();
                this.CheckNumericAndGetValue(this._carNumber);
            }
        }

        public string ServiceAmount
        {
            get
            {
                return this._serviceAmount.Trim();
            }
            set
            {
                this._serviceAmount = value.Trim();
                this.CheckNumericAndGetValue(this._serviceAmount);
            }
        }

        public string ClubNumber
        {
            get
            {
                return this._clubNumber.Trim();
            }
            set
            {
                this._clubNumber = value.Trim();
            }
        }

        public Enums.AshReason AshReasonCredit
        {
            get
            {
                // "-1" or any non-numeric text reads back as AshReason.DEFAULT, because DEFAULT is
                // -1. "12" reads back as ASH_REASON_12.
                return (Enums.AshReason)this.CheckNumericAndGetValue(this._ashReasonCredit);
            }
            set
            {
                // Stored as decimal text, so DEFAULT becomes "-1" and ASH_REASON_60 becomes "60".
                this._ashReasonCredit = Convert.ToString((int)value);
            }
        }

        public string ParameterJ
        {
            get
            {
                return this._parameterJ.Trim();
            }
            set
            {
                this._parameterJ = value.Trim();
            }
        }

        public string GiftCode
        {
            get
            {
                return this._giftCode.Trim();
            }
            set
            {
                this._giftCode = value.Trim();
            }
        }

        public string Cellular
        {
            get
            {
                return this._cellular.Trim();
            }
            set
            {
                this._cellular = value.Trim();
            }
        }

        internal string ClientInputPan
        {
            get
            {
                return this._clientInputPan.Trim();
            }
            set
            {
                this._clientInputPan = value.Trim();
            }
        }

        public INTIN()
        {
            // Command has a private setter, so this is where a new instance built this way gets
            // its value.
            this.Command = "001";
        }

        public INTIN(string intIn)
        {
            // The XML text is stored as given, with no trimming.
            this.XmlIntIn = intIn;
            INTIN i = XmlFileHelper.Deserialize<INTIN>(intIn);
            i.Command = "001";
        }

        /// <summary>
        /// Returns the parsed integer, or -1 when the text does not parse. A real "-1" also gives
        /// -1, so callers cannot tell the two apart.
        /// </summary>
        private int CheckNumericAndGetValue(string value)
        {
            int intValue;

            // int.TryParse allows surrounding whitespace, a leading sign and leading zeros. So
            // "007" gives 7 and "+5" gives 5, while "12.5", "" and "3000000000" (beyond the int
            // range) each give -1. A null value throws at Trim before the parse runs.
            if (!int.TryParse(value.Trim(), out intValue))
            {
                return -1;
            }
            return intValue;
        }

        /// <summary>
        /// Parses unsigned decimal text into a long and returns -1 for anything it rejects. Unlike
        /// CheckNumericAndGetValue, it refuses a sign or any character inside the text that is not
        /// a digit.
        /// </summary>
        public Int64 getInt64Value(string value)
        {
            string origValue = value.Trim();
            Int64 lAmount;
            // An empty string and "-1" are both mapped straight to -1 without parsing.
            if (origValue.Equals("") || origValue.Equals("-1"))
            {
                lAmount = -1;
            }
            else
            {
                for (int i = 0; i < origValue.Length; i++)
                {
                    // Each one-character substring must compare no lower than "0" and no higher
                    // than "9". So "12.5", "-3" and "1 2" all return -1, and "00123" passes the
                    // loop.
                    if (origValue.Substring(i, 1).CompareTo("0") < 0 || origValue.Substring(i, 1).CompareTo("9") > 0)
                    {
                        lAmount = -1;
                        return lAmount;
                    }
                }
                // Reached only with a run of digits, so "00123" gives 123. More digits than a long
                // can hold, such as "9223372036854775808", make Convert.ToInt64 throw
                // OverflowException instead of returning -1.
                lAmount = Convert.ToInt64(origValue);
            }
            return lAmount;
        }

        public object CloneObject()
        {
            // A shallow copy. Every field is a string, a bool or an enum, and strings cannot be
            // changed in place, so later setter calls on the copy do not change the original.
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Declares only an empty constructor, so creating one does nothing and it holds no state.
    /// </summary>
    class Request
    {
        public Request()
        {
        }
    }

}
