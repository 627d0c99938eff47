/*
 * Holds per-request state and lookup helpers: an error-status base class, four classes that each
 * load a table and pick one row of values from it, a configuration reader, small value holders,
 * and clsCommon, which packs reason and server-off flags as bits in byte arrays. Each
 * Ceiling_4_xEx constructor reads its table from a file path through a BLL reader. The caller then
 * calls isExist with its keys, which scans the table, stores the matching row index in iEntry and
 * copies that row's values into a clsCeilDetails. Errors flow through status properties where the
 * first non-NONE value sticks and later ones are dropped.
 */
using System;
using ModelData;


namespace DAL
{
    /// <summary>
    /// Base for the table lookups: sException holds error text, iEntry the matched row index (-1
    /// until a match), and status the first error reported.
    /// </summary>
    public class clsVecCommon
    {
        public string sException { get; set; } 
        public int iEntry { get; set; } 
        public int iEntryManpik { get; set; }

        private ErrorGlobal _status;
        /// <summary>
        /// Only assigns while the current value is NONE, so the first failure reported is kept and
        /// every later assignment, NONE included, is ignored.
        /// </summary>
        public ErrorGlobal status
        {
            get { return _status; }
            set
            {
                if (_status.Equals(ErrorGlobal.NONE))
                    _status = value;             
            }
        }

        /// <summary>
        /// isExist tests iEntry against -1 to decide that no row matched, so it must start at -1.
        /// </summary>
        public clsVecCommon()
        {
            this.sException = "";
            this.iEntry = -1;
            this.iEntryManpik = -1;
            this._status = ErrorGlobal.NONE;
        }
    }

    /// <summary>
    /// Row lookup over the table read by BLL.TecrotCartPL, keyed by manpik code, with per-floor
    /// values chosen by floorNo.
    /// </summary>
    public class Ceiling_4_1Ex : clsVecCommon
    {
        private Model.TecrotCartPLInfo_4_1 _info;
        private clsShareDetails _shareDetails = null;
        private clsCeilDetails _ceilD;

        
        
        public Model.TecrotCartPLInfo_4_1 info
        {
            get { return _info; }
            set { _info = value; }
        }
        
        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }
        
        /// <summary>
        /// The local sException hides the inherited property; the BLL reader reports problems
        /// through it, and only non-blank text is copied into this.sException. A null table is not
        /// reported here but by isExist through status.
        /// </summary>
        public Ceiling_4_1Ex(clsShareDetails shareD, string filePath)
        {
            string sException = "";
            BLL.TecrotCartPL BLLtarifts_people = new BLL.TecrotCartPL();
            this._info = BLLtarifts_people.GetTecrotCartPL(out sException, filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;

            this._shareDetails = shareD;
            this._ceilD = new clsCeilDetails();
        }

        /// <summary>
        /// Scans the first no_entries rows of floor_defs and stops at the first whose manpik equals
        /// manpikCode, storing its index in iEntry and copying its values through updateCeilD. When
        /// _info is null the null-table status is set first, and because status keeps its first
        /// value, the not-found status set afterwards has no effect. Any exception records the
        /// numeric status 997 and the exception message.
        /// </summary>
        public void isExist(int floorNo, int manpikCode)
        {
            try
            {
                if (this._info == null)
                    this.status = ErrorGlobal.HQF_To40_400_TAMIN_MANPIK;
                else
                {
                    for (int i = 0; i < this._info.no_entries; i++)
                    {
                        if (this._info.floor_defs[i].manpik.Equals(manpikCode))
                        {
                            this.iEntry = i;
                            updateCeilD(floorNo);
                            break;
                        }
                    }
                }

                if (this.iEntry.Equals(-1))
                    this.status = ErrorGlobal.HQF_To40_400;

            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }            

        /// <summary>
        /// Copies the fixed fields of row iEntry into ceilD, then the per-floor values, so it needs
        /// iEntry set first. floorNo is 1-based and valid from 1 to 40. Outside that range
        /// NO_FLOORNO_SHEKEL is set, while the five fields copied before the check stay in ceilD
        /// and the per-floor fields are left as they were.
        /// </summary>
        private void updateCeilD(int floorNo)
        {
            try
            {
                this.ceilD.uflFloor = this._info.floor_defs[this.iEntry].ufl_floor;
                this.ceilD.refundUflFloor = this._info.floor_defs[this.iEntry].refund_ufl_floor;
                this.ceilD.clOfflineFloor = this._info.floor_defs[this.iEntry].cl_offline_floor;
                this.ceilD.stndOrdrFloor = this._info.floor_defs[this.iEntry].stnd_ordr_floor;
                this.ceilD.debitImmOfflineFloor = this._info.floor_defs[this.iEntry].debit_imm_offline_floor;

                if (floorNo <= 40 && floorNo > 0)
                {
                    // floorNo 1 reads element 0 and floorNo 40 reads element 39.
                    this.ceilD.shekelFloor = this._info.floor_defs[this.iEntry].shekel_floor[floorNo - 1].floor;
                    this.ceilD.refundFloor = this._info.floor_defs[this.iEntry].shekel_floor[floorNo - 1].refund_floor;
                    // The cnp values are the chosen floor value scaled by cnp_percent, e.g. floor
                    // 2000 with cnp_percent 15 gives 2000 * 15 / 100 = 300.
                    this.ceilD.cnpFloor = (this._info.floor_defs[this.iEntry].shekel_floor[floorNo - 1].floor * this._info.floor_defs[this.iEntry].cnp_percent) / 100;
                    this.ceilD.refundCnpFloor = (this._info.floor_defs[this.iEntry].shekel_floor[floorNo - 1].refund_floor * this._info.floor_defs[this.iEntry].cnp_percent) / 100;
                }
                else
                {
                    this.status = ErrorGlobal.NO_FLOORNO_SHEKEL;
                }
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }
    }

    /// <summary>
    /// Same lookup pattern over local_floors, matching manpik and brand together; every value comes
    /// straight from the row with no floor selection and no percentage step.
    /// </summary>
    public class Ceiling_4_2Ex : clsVecCommon
    {
        private Model.TecrotShitaZeroInfo_4_2 _info;
        private clsShareDetails _shareDetails = null;
        private clsCeilDetails _ceilD;

        public Model.TecrotShitaZeroInfo_4_2 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }

        public Ceiling_4_2Ex(clsShareDetails shareD, string filePath)
        {
            string sException = "";
            BLL.TecrotShitaZero BLLtarifts_people = new BLL.TecrotShitaZero();
            this._info = BLLtarifts_people.GetTecrotShitaZero(out sException,filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;

            this._shareDetails = shareD;
            this._ceilD = new clsCeilDetails();
        }

        /// <summary>
        /// The first row matching both manpikCode and brandCode wins; on a null table or no match,
        /// status records the null-table code or the not-found code, with the same first-wins
        /// effect as in Ceiling_4_1Ex.
        /// </summary>
        public void isExist(int manpikCode, int brandCode)
        {
            try
            {
                if (this._info == null)
                    this.status = ErrorGlobal.HQF_TamarZero_400_TAMIN_MANPIK;
                else
                {
                    for (int i = 0; i < this._info.no_entries; i++)
                    {
                        if (this._info.local_floors[i].manpik.Equals(manpikCode) 
                            && this._info.local_floors[i].brand.Equals(brandCode))
                        {
                            this.iEntry = i;
                            updateCeilD();
                            break;
                        }
                    }
                }

                if (this.iEntry.Equals(-1))
                    this.status = ErrorGlobal.HQF_TamarZero_400;

            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }        

        /// <summary>
        /// cnpFloor and refundCnpFloor come ready-made from the row here instead of being derived
        /// from a percentage.
        /// </summary>
        private void updateCeilD()
        {
            try
            {
                this.ceilD.uflFloor = this._info.local_floors[this.iEntry].ufl_floor;
                this.ceilD.refundUflFloor = this._info.local_floors[this.iEntry].refund_ufl_floor;
                this.ceilD.shekelFloor = this._info.local_floors[this.iEntry].shekel_floor;
                this.ceilD.refundFloor = this._info.local_floors[this.iEntry].refund_floor; 
                this.ceilD.clOfflineFloor = this._info.local_floors[this.iEntry].cl_offline_floor;
                this.ceilD.debitImmOfflineFloor = this._info.local_floors[this.iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = this._info.local_floors[this.iEntry].stnd_ordr_floor;
                this.ceilD.cnpFloor = this._info.local_floors[this.iEntry].cnp_floor;
                this.ceilD.refundCnpFloor = this._info.local_floors[this.iEntry].refund_cnp_floor;
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }
    }

    /// <summary>
    /// Like Ceiling_4_1Ex but keyed by both manpik and brand over local_floorsTSO, with a per-floor
    /// array selected by floorNo in a range of 1 to 10.
    /// </summary>
    public class Ceiling_4_3Ex : clsVecCommon
    {
        private Model.TecrotShitaOneInfo_4_3 _info;
        private clsShareDetails _shareDetails = null;
        private clsCeilDetails _ceilD;

        public Model.TecrotShitaOneInfo_4_3 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }

        public Ceiling_4_3Ex(clsShareDetails shareD, string filePath)
        {
            string sException = "";
            BLL.TecrotShitaOne BLLtarifts_people = new BLL.TecrotShitaOne();
            this._info = BLLtarifts_people.GetTecrotShitaOne(out sException,filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;

            this._shareDetails = shareD;
            this._ceilD = new clsCeilDetails();
        }

        /// <summary>
        /// Parameter order is floorNo, manpikCode, brandCode; the first row matching both codes
        /// wins and its index goes to iEntry.
        /// </summary>
        public void isExist(int floorNo, int manpikCode, int brandCode)
        {
            try
            {
                if (this._info == null)
                    this.status = ErrorGlobal.HQF_TamarOne_400_TAMIM_MANPIK;
                else
                {
                    for (int i = 0; i < this._info.no_entries; i++)
                    {
                        if (this._info.local_floorsTSO[i].manpik.Equals(manpikCode)
                        && this._info.local_floorsTSO[i].brand.Equals(brandCode))
                        {
                            this.iEntry = i;
                            updateCeilD(floorNo);
                            break;
                        }
                    }
                }

                if (this.iEntry.Equals(-1))
                    this.status = ErrorGlobal.HQF_TamarOne_400;
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }        

        /// <summary>
        /// floorNo valid from 1 to 10 selects shekel_floorTSO[floorNo - 1], e.g. floorNo 10 reads
        /// index 9. A floor of 800 with cnp_percent 25 gives cnpFloor 800 * 25 / 100 = 200. Outside
        /// the range NO_FLOORNO_SHEKEL is set and the five fields already copied stay in ceilD.
        /// </summary>
        private void updateCeilD(int floorNo)
        {
            try
            {
                this.ceilD.uflFloor = this._info.local_floorsTSO[this.iEntry].ufl_floor;
                this.ceilD.refundUflFloor = this._info.local_floorsTSO[this.iEntry].refund_ufl_floor;
                this.ceilD.clOfflineFloor = this._info.local_floorsTSO[this.iEntry].cl_offline_floor;
                this.ceilD.debitImmOfflineFloor = this._info.local_floorsTSO[this.iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = this._info.local_floorsTSO[this.iEntry].stnd_ordr_floor;

                if (floorNo <= 10 && floorNo > 0)
                {
                    this.ceilD.shekelFloor = this._info.local_floorsTSO[this.iEntry].shekel_floorTSO[floorNo - 1].floor;
                    this.ceilD.refundFloor = this._info.local_floorsTSO[this.iEntry].shekel_floorTSO[floorNo - 1].refund_floor;
                    this.ceilD.cnpFloor = (this._info.local_floorsTSO[this.iEntry].shekel_floorTSO[floorNo - 1].floor * this._info.local_floorsTSO[this.iEntry].cnp_percent) / 100;
                    this.ceilD.refundCnpFloor = (this._info.local_floorsTSO[this.iEntry].shekel_floorTSO[floorNo - 1].refund_floor * this._info.local_floorsTSO[this.iEntry].cnp_percent) / 100;
                }
                else
                {
                    this.status = ErrorGlobal.NO_FLOORNO_SHEKEL;
                }
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }

        }
    }

    /// <summary>
    /// Lookup over tourist_floors keyed only by brand; all values are copied straight from the
    /// matched row.
    /// </summary>
    public class Ceiling_4_4Ex : clsVecCommon
    {
        private Model.TekrotCartTayarInfo_4_4 _info;
        private clsShareDetails _shareDetails = null;
        private clsCeilDetails _ceilD;

        public Model.TekrotCartTayarInfo_4_4 info
        {
            get { return _info; }
            set { _info = value; }
        }

        public clsCeilDetails ceilD
        {
            get { return _ceilD; }
            set { _ceilD = value; }
        }

        public Ceiling_4_4Ex(clsShareDetails shareD, string filePath)
        {
            string sException = "";
            BLL.TekrotCartTayar BLLtarifts_people = new BLL.TekrotCartTayar();
            this._info = BLLtarifts_people.GetTekrotCartTayar(out sException,filePath);
            if (!sException.Trim().Equals(""))
                this.sException = sException;

            this._shareDetails = shareD;            
            this._ceilD = new clsCeilDetails();
        }

        /// <summary>
        /// The first row whose brand equals brandCode wins; a null table sets the null-table
        /// status, which then masks the not-found status.
        /// </summary>
        public void isExist(int brandCode)
        {
            try
            {
                if (this._info == null)
                    this.status = ErrorGlobal.HQF_TourNum_400_TAMIN_MANPIK;
                else
                {
                    for (int i = 0; i < this._info.no_entries; i++)
                    {
                        if (this._info.tourist_floors[i].brand.Equals(brandCode))
                        {
                            this.iEntry = i;
                            updateCeilD();
                            break;
                        }
                    }
                }

                if (this.iEntry.Equals(-1))
                    this.status = ErrorGlobal.HQF_TourNum_400;
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }        

        private void updateCeilD()
        {
            try
            {
                this.ceilD.uflFloor = this._info.tourist_floors[this.iEntry].ufl_floor;
                this.ceilD.refundUflFloor = this._info.tourist_floors[this.iEntry].refund_ufl_floor;
                this.ceilD.shekelFloor = this._info.tourist_floors[this.iEntry].shekel_floor; 
                this.ceilD.refundFloor = this._info.tourist_floors[this.iEntry].refund_floor; 
                // clOfflineFloor is filled from the row's delek_floor field, so target and source
                // names differ in this mapping.
                this.ceilD.clOfflineFloor = this._info.tourist_floors[this.iEntry].delek_floor;
                this.ceilD.debitImmOfflineFloor = this._info.tourist_floors[this.iEntry].debit_imm_offline_floor;
                this.ceilD.stndOrdrFloor = this._info.tourist_floors[this.iEntry].stnd_ordr_floor;
                this.ceilD.cnpFloor = this._info.tourist_floors[this.iEntry].cnp_floor;
                this.ceilD.refundCnpFloor = this._info.tourist_floors[this.iEntry].refund_cnp_floor;
            }
            catch (Exception ex)
            {
                this.status = (ErrorGlobal)997;
                this.sException = ex.Message;
            }
        }
    }

    public class clsGenralDetails
    {
        /// <summary>
        /// Reads a key from the application's appSettings through ConfigurationManager. A missing
        /// key or any exception yields "", and the result is trimmed, so callers always get a
        /// non-null string.
        /// </summary>
        public string getConfigurationEntry(string sConfigurationEntry)
        {
            string sVal = "";
            try
            {
                sVal = System.Configuration.ConfigurationManager.AppSettings[sConfigurationEntry];
                if (sVal == null)
                    sVal = "";
            }
            catch
            {
                sVal = "";
            }
            return sVal.Trim();
        }
    }

    /// <summary>
    /// Holder of per-request settings; every int field starts at -1 and spType at MESHEK_ISRAELI,
    /// so -1 marks a value never assigned.
    /// </summary>
    public class clsManpikD
    {
        private int _cardType;
        private int _dcode;
        private SpType _spType;
        private int _floorNo;
        private int _mForeignCurr;
        private int _mPhoneAuth;
        private int _mCreditAuth;
        private int _mImmAuth;
        private int _mSug2Auth;
        private int _mDeferredAuth;
        private int _mTopUpAuth;
        private int _mTopUpUnits;
        private int _mStndOrdrAuth;
        private int _mNoPauseOverFloor;
        private int _checkScode;
        private int _mIpayAuth;
        private int _mRagilAuth;
        private int _mPaymentAuth;
        private int _mNumPayment;

        public int mPaymentAuth
        {
            get { return _mPaymentAuth; }
            set { _mPaymentAuth = value; }
        }
        public int mIpayAuth
        {
            get { return _mIpayAuth; }
            set { _mIpayAuth = value; }
        }
        public int checkScode
        {
            get { return _checkScode; }
            set { _checkScode = value; }
        }
        public int mNoPauseOverFloor
        {
            get { return _mNoPauseOverFloor; }
            set { _mNoPauseOverFloor = value; }
        }
        public int mStndOrdrAuth
        {
            get { return _mStndOrdrAuth; }
            set { _mStndOrdrAuth = value; }
        }
        public int mTopUpUnits
        {
            get { return _mTopUpUnits; }
            set { _mTopUpUnits = value; }
        }
        public int mTopUpAuth
        {
            get { return _mTopUpAuth; }
            set { _mTopUpAuth = value; }
        }
        public int mDeferredAuth
        {
            get { return _mDeferredAuth; }
            set { _mDeferredAuth = value; }
        }
        public int mSug2Auth
        {
            get { return _mSug2Auth; }
            set { _mSug2Auth = value; }
        }
        public int mImmAuth
        {
            get { return _mImmAuth; }
            set { _mImmAuth = value; }
        }
        public int mCreditAuth
        {
            get { return _mCreditAuth; }
            set { _mCreditAuth = value; }
        }
        public int mPhoneAuth
        {
            get { return _mPhoneAuth; }
            set { _mPhoneAuth = value; }
        }
        public int mNumPayment
        {
            get { return _mNumPayment; }
            set { _mNumPayment = value; }
        }
        public int mForeignCurr
        {
            get { return _mForeignCurr; }
            set { _mForeignCurr = value; }
        }
        public int floorNo
        {
            get { return _floorNo; }
            set { _floorNo = value; }
        }
        public SpType spType
        {
            get { return _spType; }
            set { _spType = value; }
        }
        public int dcode
        {
            get { return _dcode; }
            set { _dcode = value; }
        }
        /// <summary>
        /// The public name card_type is backed by _cardType.
        /// </summary>
        public int card_type
        {
            get { return _cardType; }
            set { _cardType = value; }
        }
        public int mRagilAuth
        {
            get { return _mRagilAuth; }
            set { _mRagilAuth = value; }
        }

        public clsManpikD()
        {
            this._cardType = -1;
            this._dcode = -1;
            this._spType = SpType.MESHEK_ISRAELI;
            this._floorNo = -1;
            this._mForeignCurr = -1;
            this._mPhoneAuth = -1;
            this._mCreditAuth = -1;
            this._mImmAuth = -1;
            this._mSug2Auth = -1;
            this._mDeferredAuth = -1;
            this._mTopUpAuth = -1;
            this._mTopUpUnits = -1;
            this._mStndOrdrAuth = -1;
            this._mNoPauseOverFloor = -1;
            this._checkScode = -1;
            this._mIpayAuth = -1;
            this._mRagilAuth = -1;
            this._mPaymentAuth = -1;
            this._mNumPayment = -1;
            
        }
    }

    /// <summary>
    /// Name/value pair whose string getters trim on read, so stored values keep their whitespace
    /// while readers see it removed. tagValueB has no default and stays null until set.
    /// </summary>
    public class clsTagItem
    {
        private string _tagName;
        private byte[] _tagValueB;
        private string _tagValue;

        public string tagName
        {
            get { return _tagName.Trim(); }
            set { _tagName = value; }
        }

        public string tagValue
        {
            get { return _tagValue.Trim(); }
            set { _tagValue = value; }
        }

        public byte[] tagValueB
        {
            get { return _tagValueB; }
            set { _tagValueB = value; }
        }

        public clsTagItem()
        {
            this._tagName = "";
            this._tagValue = "";
        }
    }
   
    /// <summary>
    /// Code/name pair that can be serialized; code is -1 and name "" until set, and name is trimmed
    /// on read.
    /// </summary>
    [Serializable()]
    public class clsItem
    {		
        private int _code;
        private string _name;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string name
        {
            get { return _name.Trim(); }
            set { _name = value; }
        }


        public clsItem()
        {
            this._code = -1;
            this._name = "";
        }
    }

    /// <summary>
    /// bExist starts false and value -1 until a caller records a result.
    /// </summary>
    [Serializable()]
    public class clsBooleanItem
    {		
        public bool bExist { get; set; }	
        public int value { get; set; }	

        public clsBooleanItem()
        {
            this.bExist = false;
            this.value = -1;
        }
    }

    /// <summary>
    /// Per-request decision state: statuses, flags, the TSI and TVR int arrays, and the reason and
    /// server-off bytes, each filled through setters that encode values into the arrays.
    /// </summary>
    [Serializable()]
    public class clsCommon
    {
        public byte[] ashreas { get; set; }
        public byte[] serveroffdemand { get; set; }
        public string sException { get; set; }
        public bool bStopExamine { get; set; }
        public AshraitDecision ashraitDecision { get; set; }     //last decision before sending to core       
        public int fileNumber { get; set; }
        public bool resultSendAuth { get; set; }
        public bool sendReversal { get; set; }
        public bool bForceOnline { get; set; }
        public bool bBlackList { get; set; }
        public bool bFloorLimit { get; set; }
        public bool bRandomSelection { get; set; }

        private ErrorGlobal _status;
        private ErrorGlobal _ashStatus;
        /// <summary>
        /// First-wins like clsVecCommon.status: once non-NONE, every later assignment is ignored.
        /// </summary>
        public ErrorGlobal status
        {
            get { return _status; }
            set
            {
                if (_status.Equals(ErrorGlobal.NONE))
                    _status = value;               
            }
        }       

        /// <summary>
        /// The first non-NONE value sticks, but unlike status, assigning NONE clears it so a new
        /// error can be recorded. Example: set A gives A; set B stays A; set NONE gives NONE; set B
        /// gives B.
        /// </summary>
        public ErrorGlobal ashStatus
        {
            get { return _ashStatus; }
            set
            {
                if (_ashStatus.Equals(ErrorGlobal.NONE))
                    _ashStatus = value;
                else if (value.Equals(ErrorGlobal.NONE))
                    _ashStatus = value;               
            }
        }       

        /// <summary>
        /// One int per Ashtvr value up to E_TVR_OFFLINE_PIN_FAIL; read-only from outside and
        /// written through ashtvrCode.
        /// </summary>
        private int[] _ashtvr;
        public int[] ashtvr
        { get { return _ashtvr; } }

        private Ashtsi _ashtsiCode;
        /// <summary>
        /// Stores the code and marks _ashtsi at that enum's index with 1; marks are never cleared,
        /// so ashtsi holds every code set so far. The value must lie within 0 to
        /// E_TSI_SIGN_HOLDER_VER, the array's range.
        /// </summary>
        public Ashtsi ashtsiCode
        {
            get { return _ashtsiCode; }
            set
            {
                _ashtsiCode = value;
                _ashtsi[(int)_ashtsiCode] = 1;
            }
        }

        private int[] _ashtsi;
        public int[] ashtsi
        { get { return _ashtsi; } }

        private AshReason _ashReason;
        /// <summary>
        /// Write-only: records a reason as one bit in the 7-byte ashreas array by splitting the
        /// enum value into decimal digits, tens for the byte and units for the bit. Example: 23
        /// gives byte 2, bit 3, mask 8. Units of 8 or 9 clamp to bit 7 and tens above 6 clamp to
        /// byte 6, so such values share a bit with others. NONE returns before touching bits or
        /// flags.
        /// </summary>
        public AshReason ashReason
        {
            set
            {
                this._ashReason = value;
                if (this._ashReason.Equals(AshReason.NONE))
                    return;

                int indexByte = (int)_ashReason / 10;
                int indexBit = (int)_ashReason % 10;
                if (indexBit > 7)
                    indexBit = 7;
                if (indexByte > 6)
                    indexByte = 6;

                int pos = Convert.ToInt32(Math.Pow(2, indexBit));
                // Adding the mask only while its bit is clear makes += act as a bitwise OR, so
                // setting the same reason twice leaves the byte unchanged instead of carrying into
                // other bits.
                if ((ashreas[indexByte] & pos) == 0)
                    ashreas[indexByte] += Convert.ToByte(pos);


                // Set bools for Card Management Solution
                switch(this._ashReason)
                {
                    // Each reason other than FORCED_POS overwrites ashraitDecision, so the last
                    // reason set decides it, while flags set earlier stay true. FORCED_POS only
                    // sets its bit, and every reason not named here counts as random selection.
                    case AshReason.BLACK_LIST_B:
                        {
                            this.bBlackList = true;
                            this.ashraitDecision = AshraitDecision.E_IDE_BLACK_LIST;
                            break;
                        }
                    case AshReason.FORCED_POS:
                        {
                            break;
                        }
                    case AshReason.FLOOR_LIMIT:
                        {
                            this.bFloorLimit = true;
                            this.ashraitDecision = AshraitDecision.E_IDE_FLOOR_LIMIT;
                            break;
                        }
                    default:
                        {
                            this.bRandomSelection = true;
                            this.ashraitDecision = AshraitDecision.E_IDE_RANDOM;
                            break;
                        }
                     
                }
                    
            }
        }

        private int _infoRequest;
        /// <summary>
        /// Accumulates: each assignment adds to the total instead of replacing it, e.g. assigning 2
        /// then 3 reads back 5.
        /// </summary>
        public int infoRequest
        {
            get { return _infoRequest; }
            set
            {
                _infoRequest += value;
            }
        }

        private ServerOffMsg _serverOffDemand;
        /// <summary>
        /// Write-only: packs the value into the 2-byte serveroffdemand with the same decimal split,
        /// the byte index clamped to 1, e.g. 14 gives byte 1, bit 4, mask 16. Unlike ashReason,
        /// NONE is not skipped and is packed like any other value.
        /// </summary>
        public ServerOffMsg serverOffDemand
        {
            set
            {
                this._serverOffDemand = value;
                int indexByte = (int)_serverOffDemand / 10;
                int indexBit = (int)_serverOffDemand % 10;
                if (indexBit > 7)
                    indexBit = 7;
                if (indexByte > 1)
                    indexByte = 1;

                int pos = Convert.ToInt32(Math.Pow(2, indexBit));
                if ((serveroffdemand[indexByte] & pos) == 0)
                    serveroffdemand[indexByte] += Convert.ToByte(pos);
            }
        }
        
        /// <summary>
        /// Statuses start at NONE so the first error can be recorded, ashraitDecision starts at
        /// E_IDE_AUTHORISE until a reason overrides it, and fileNumber starts at 1.
        /// </summary>
        public clsCommon()
        {
            this.sendReversal = false;
            this.resultSendAuth = false;
            this.bStopExamine = false;
            this.sException = "";
            this._ashReason = AshReason.NONE;
            this._status = ErrorGlobal.NONE;
            this._ashStatus = ErrorGlobal.NONE;
            this._serverOffDemand = ServerOffMsg.NONE;
            this.ashraitDecision = AshraitDecision.E_IDE_AUTHORISE;
            // Sized as the last member plus one so E_TSI_SIGN_HOLDER_VER itself is a valid index;
            // ashtvr below is sized the same way.
            this._ashtsi = new int[(int)Ashtsi.E_TSI_SIGN_HOLDER_VER + 1];
            for (int i = (int)Ashtsi.E_TSI_TVR_TSI_USED; i <= (int)Ashtsi.E_TSI_SIGN_HOLDER_VER; i++)
            {
                this._ashtsi[i] = 0;
            }

            this._ashtvr = new int[(int)Ashtvr.E_TVR_OFFLINE_PIN_FAIL + 1];
            for (int i = (int)Ashtvr.E_TVR_OFFLINE_DATA_FAIL; i <= (int)Ashtvr.E_TVR_OFFLINE_PIN_FAIL; i++)
            {
                this._ashtvr[i] = 0;
            }
            this.ashreas = new byte[7];
            for (int i = 0; i < 7; i++)
            {
                this.ashreas[i] = 0;
            }
            this.serveroffdemand = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                this.serveroffdemand[i] = 0;
            }
            this._infoRequest = 0;
            this.bForceOnline = false;
            this.bBlackList = false;
            this.bFloorLimit = false;
            this.bRandomSelection = false;
            this.fileNumber = 1;
        }

        /// <summary>
        /// Writes one TVR entry directly; any int is stored as given, and getAshtvr prints it
        /// unchanged.
        /// </summary>
        public void ashtvrCode(Ashtvr index, int value)
        {
            this._ashtvr[(int)index] = value;
        }

        /// <summary>
        /// Joins the entries in index order with no separator, e.g. {0, 1, 0} gives "010".
        /// </summary>
        public string getAshtvr()
        {
            string str = "";
            for (int i = 0; i < this._ashtvr.Length; i++)
            {
                str += this._ashtvr[i].ToString();
            }

            return str;
        }

        /// <summary>
        /// Same rendering as getAshtvr, over the TSI marks set by ashtsiCode.
        /// </summary>
        public string getAshtsi()
        {
            string str = "";
            for (int i = 0; i < this._ashtsi.Length; i++)
            {
                str += this._ashtsi[i].ToString();
            }

            return str;
        }
        

        /// <summary>
        /// Prints each of the 7 bytes in decimal followed by a comma, trailing comma included, e.g.
        /// reason 23 alone gives "0,0,8,0,0,0,0,".
        /// </summary>
        public string getAshReason()
        {
            string str = "";
            for (int i = 0; i < this.ashreas.Length; i++)
            {
                str += this.ashreas[i].ToString() + ",";
            }

            return str;
        }

        /// <summary>
        /// Tests one bit using the same split and clamps as the serverOffDemand setter; returns
        /// false when the bit is clear or when any exception occurs, such as serveroffdemand having
        /// been replaced by a null or shorter array.
        /// </summary>
        public bool serverOffDemandBitOn(ServerOffMsg iServerOffDemandBit)
        {
            try
            {
                int indexByte = (int)iServerOffDemandBit / 10;
                int indexBit = (int)iServerOffDemandBit % 10;
                if (indexBit > 7)
                    indexBit = 7;
                if (indexByte > 1)
                    indexByte = 1;

                int pos = Convert.ToInt32(Math.Pow(2, indexBit));
                if ((serveroffdemand[indexByte] & pos) == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test over ashreas with the byte clamped to 6; because clamping maps several values
        /// to one bit, true means that bit is on, not that this exact reason was set.
        /// </summary>
        public bool ashReasonBitOn(AshReason iReasonBit)
        {
            try
            {
                int indexByte = (int)iReasonBit / 10;
                int indexBit = (int)iReasonBit % 10;
                if (indexBit > 7)
                    indexBit = 7;
                if (indexByte > 6)
                    indexByte = 6;

                int pos = Convert.ToInt32(Math.Pow(2, indexBit));
                if ((ashreas[indexByte] & pos) == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when all bytes are zero, meaning no reason other than NONE has been recorded since
        /// construction.
        /// </summary>
        public bool isAshReasonEmpty()
        {
            for (int i = 0; i < this.ashreas.Length; i++)
            {
                if (this.ashreas[i] != 0)
                    return false;
            }
            return true;
        }

    }
}
