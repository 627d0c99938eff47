using Model;
using ModelInsideData;
using System;
using System.Text;

namespace TransStructures
{
    public enum AppMsgID
    {
        None = 0,
        Ack = 9000,				        // Acknowledge message
        CheckingRecord = 9999,			// Metreg checking record

        RequestParms = 1001,			// Parameter request - Four
        DynamicParms = 1002,			// Dynamic Parameter
        IsraeliCards = 1003,			// Israeli cards - Three
        SolekTouristCardsParms = 1004,	// Solek tourist cards parameter
        ParmTerm = 1005,				// Parm term (w Solek)

        TkefimIsra1 = 1056,				// Tkefim leumi - Two
        TkefimIsra2 = 1057,				// Tkefim leumi - Two
        TkefimCal = 1058,				// Tkefim cal - Three
        TkefimFuture3 = 1059,			// Tkefim Future Manpik=3. Message#1057 in v35.0
        TkefimFuture4 = 1060,			// Tkefim Future Manpik=4. Message#1062 in v35.0
        TkefimFuture5 = 1061,			// Tkefim Future Manpik=5. Message#1063 in v35.0
        TkefimFuture7 = 1062,			// Tkefim Future Manpik=7. Message#1057 in v35.0
        TkefimFuture8 = 1063,			// Tkefim Future Manpik=8. Message#1062 in v35.0
        TkefimFuture9 = 1064,			// Tkefim Future Manpik=9. Message#1063 in v35.0
        TkefimFuture10 = 1065,			// Tkefim Future Manpik=10. Message#1057 in v35.0
        TkefimFuture11 = 1066,			// Tkefim Future Manpik=11. Message#1062 in v35.0

        MoadonIsra = 1101,				// Club Moadon - Two
        MoadonLeumi = 1102,				// Club Moadon - Two
        ModaonCal = 1103,				// Club Moadon - Three

        FloorPL = 1201,				// Floor limit pl cards
        FloorNoPL0 = 1202,				// Floor limit non pl cards - Three
        FloorNoPL1 = 1203,				// Floor limit non pl cards - Three
        FloorTourist = 1204,			// Floor limit tourist cards

        Vec1 = 1301,				// Belong Trade - One
        Vec2 = 1302,				// Vec who send message - One
        Vec4 = 1304,				// Entire VEC country code
        Vec9 = 1309,				// VEC* Empty days for limit CAL Anagn Track2
        Vec11 = 1311,				// VEC* Empty days for limit Leumi Track2
        Vec15 = 1315,				// Vec* Empty days for limit Track1
        Vec17 = 1317,				// Encryption indicator
        Vec18 = 1318,				// Vec process aut. last msg
        Vec31 = 1331,				// VEC* Empty days for limit CAL Anagn
        Vec34 = 1334,				// Vec* Empty days for limit Leumi
        Vec41 = 1341,				// VEC* Empty days for limit CAL Anagn
        Vec44 = 1344,				// VEC* Empty days for limit Leumi
        Vec50 = 1350,				// Vec* Empty days for limit Track1
        Vec51 = 1351,				// Vec* Empty days for limit Track2
        Vec52 = 1352,				// Vec 4500 is in operation
        Vec53 = 1353,				// Vec* Empty days for limit Track1
        Vec54 = 1354,				// Vec* Empty days for limit Track2
        Vec6 = 1306,				// VEC* Empty days for limit CAL Anagn Track2
        Vec12 = 1312,				// Vec* Empty days for limit Track1
        Vec13 = 1313,				// Vec* Empty days for limit Track1
        Vec59 = 1359,				// Vec2 Switchet online
        Vec64 = 1364,				// Vec* Empty days for limit Track1
        Vec80 = 1380,				// VEC* Errors are delayed
        Vec81 = 1381,				// Vec* Add.tracks of cards out of Israel
        Vec82 = 1382,				// Vec* Banks checking
        Vec83 = 1383,			    // Vec* Telephone zero authorization
        Vec91 = 1391,				// Neghit* cancel supplies
        Vec92 = 1392,				// Neghit* cancel supplies
        Vec93 = 1393,				// Neghit* cancel supplies
        Vec95 = 1395,				// Vec* Death list, Leumi Vec9
        Vec96 = 1396,				// Vec* Track1 checking, Leumi Vec9
        Vec97 = 1397,				// Neghit* Death list, terminals Vec9
        Vec90 = 1390,				// Header message from HC terminal Vec9

        SystemMsg = 1400,				// System message - Zero
        TransactionsHdr = 1401,			// Transactions header
        TransactionsIskaot = 1402,		// Body of transactions buffer
        TransactionsChecking = 1403,	// Transactions checking
        TransactionsRsp = 1404,			// Last response to transactions

        TransactionsReportReq = 1501,   // Transaction report request
        TransactionsReportRsp = 1502,	// Transaction report

        NegRequest = 1601,				// Neoot Request from terminal
        NegCancel = 1602,	            // Neoot cancel reply from host
        NegUpdate = 1603,	            // Neoot update reply from host
        NegFull = 1604,	                // Neoot Full reply from host
        NegSmall = 1605,	            // Neg Small reply
        NegSmallAuthReq = 1600,         // NegSmall & Auth request

        // EMV message from host = EMV message to terminal
        PinPadParmDigest = 1701,		// Any PINpad Parameter digest request
        PinPadConfig = 1702,			// EMV message from host
        PinPadCAKeys = 1703,			// EMV message from host
        PinPadBinRange = 1704,			// EMV message from host
        PinPadListAID = 1705,			// EMV message from host
        PinPadTerminalActionCodes = 1706,// EMV message from host
        PinPadCertAutPublicKeys = 1707,	// EMV message from host
        PinPadTermContactlessEMV = 1708,// EMV message from host
        PinPadAIDContactlessEMV = 1709,	// EMV message from host

        DownloadReq = 1801,
        DownloadFilesList = 1802,
        DownloadReqFile = 1803,
        DownloadFileReceive = 1804,


        AuthorizationReq = 2000,			// Authorization request and response
        RavSapakReq = 3001,			// Rav sapak request and response

        // The names TransEMVProcess uses, one code each: message codes and application ids
        NULL_MSG = CheckingRecord,
        ACK_REQUEST = Ack,
        CONNECTION_PARAMS = MessageCodes.TransParm,
        UPDATE_PARAM = RequestParms,
        FINISH_TRANSACTION = MessageCodes.SystemMsgTransactions,
        TRANSACTION_HEADER = TransactionsHdr,
        TRANSACTION_DATA = TransactionsIskaot,
        TRANSACTION_CHECKING = TransactionsChecking,
        TRANSACTION_REPORT = TransactionsReportRsp,
        CONFIG_CHECKING = MessageCodes.SystemMsgTransactions,
        CONFIG_CHECKING_OK = TransactionsRsp,
        NEG_RESPONSE = MessageCodes.Neg,
        NEG_REQUEST = NegRequest,
        NEG_ADD_RESPONSE = NegCancel,
        NEG_REMOVE_RESPONSE = NegUpdate,
        FORCE_FULL_NEG = NegFull,
        FIRST_NEG_PACKET = NegSmall,
        PINPAD_PARAM = MessageCodes.PinPadParm,
        CONFIG_FILE_TRANSFER = PinPadConfig,
        CA_KEY_CONFIG_TRANSFER = PinPadCAKeys,
        BIN_TABLE_CONFIG_TRANSFER = PinPadBinRange,
        DOWNLOAD_REQ = MessageCodes.Download,
        DOWNLOAD_INFO = DownloadFilesList,
        DOWNLOAD_RECEIVE = DownloadFileReceive,
        AUTHORIZATION_REQUEST = AuthorizationReq,
        RAV_SAPAK = MessageCodes.RavSapakRequest,
        TKEFIM_FUTURE_01 = TkefimFuture3,
        TKEFIM_FUTURE_08 = TkefimFuture11,
        HOST_COM_FAILURE = Error.CodeNoServerDefined,
    };

    public enum DownloadFvvType
    {
        TimeStamp = 0,
        FileVersion = 1,
        SHA1Hash = 2,
        SHA256Hash = 3,
        SHA256RsaHash = 4
    };

    public enum DownloadUpdateType
    {
        IdenticalNoUpdate =0,
       UpdateFile =1,
       AddFile =2,
       DeleteFile = 3,
       Unknown =4,
       NotSupported =5
    }

    /// <summary>
    /// BalanceRequest and AdviceMsg share 2000 with AuthRequest, so they are aliases. Converting
    /// 2000 back to a name yields just one of them.
    /// </summary>
    public enum MessageCodes
    {
        None = 0,
        DisconnectOK = 101,             //  Disconnect request - Completed satisfactory
        DisconnectWithError = 102,      //  Disconnect request - Completed unsatisfactory

        TransParm = 1000,				// Transaction parameters
        TkefimCards = 1050,				// Tkefim cards
        ClubParms = 1100,				// Club or city parameters
        Floor = 1200,					// Floor limit parameters
        Vec = 1300,						// Vec parameters
        SystemMsgTransactions = 1400,	// System message transactions
        TransReport = 1500,				// Transaction report
        Neg = 1600,						// Negative file
        PinPadParm = 1700,				// Pin pad parameters
        Download = 1800,                // Download 
        AuthRequest = 2000,				// Authorization request
        BalanceRequest = 2000,			// Balance Account Status
        AdviceMsg = 2000,				// Automatic advice
        RetrievalSums = 2500,			// Retrieving the last sums
        RavSapakRequest = 3000,			// Rav sapak request
        MetegRequest = 9999				// Meteg request
    };

    public enum ReasonCodeError
    {
        Code0001 = 1,					// There are transactions in terminal. Send them immediately
        Code1023 = 1023					// Checking feedback
    };

    public enum TranTypeCodes
    {
        Information = 0,				// Information
        Debit = 1,						// Debit
        Download = 2,					// Download
        NotOnline = 3,					// Not online
        Info = 4,						// Information
        Cashback = 6,					// Cashback
        Cash = 7,						// Cash
        StandOrder = 11,				// Standing order
        CheckBalance = 30,				// Check balance
        Refund = 53,					// Refund
        Charge = 55						// Charge
    };

    public enum MTICodes
    {
        Canceled = 520,					// Canceled
        Information = 540				// Information
    };
	
	public enum Error
    {
        None = 0,
        UnrecognizedMessageCode = 101,			// Unrecognized message code
        CodeNoServerDefined = 102,   			// Code 102 No server defined
        Code103 = 103,							// Code 103 (send information)
        Code104 = 104,							// Code 104 Data Not Processed, Retry later
        Code105 = 105,							// Code 105  Internal System Error
        Code106 = 106,							// Code 106
        Code107 = 107,							// Code 107 (memory or database format error)
        code108 = 108,							// code 108 (wait, no response from Checking Room)
        Code109 = 109,							// Code 109 (Internal CLIP communications)
        Code110 = 110							// Code 110 (This Sequence number not supported)
    };

    public enum TransReturnCode
    {
        OK = 0,								// OK
        ConnectionError = 9,				// Connection Error
        TerminatedBYUser = 10,				// Terminated by user
        ApplicationError = 200,				// Application Error
        BadTransactionError = 262,			// Bad transaction (either invalid card number or other parameter error)

        ERR = ApplicationError,
        SystemError = ApplicationError,
        CONNECTION_ERR = ConnectionError,
        USER_CLOSE = TerminatedBYUser,
        OK_TRANSEND_MANUAL = BadTransactionError
    };

    public enum DataFinishTransac
    {
        OK = 0,				// OK
        ConnectError = 1,	// Not connect
        ParameterError = 2,	// Error in one of parameter psha p
        TransactionsError = 3,	// Error in transactions
        NegError = 4,		// Error in neg file
        PinPadParamsError = 5,	// Error in pin pad psha p
        DownLoadError = 6,      // Error in update file
        RavSapakError = 7,			// Rav sapak file error

        // Stage reached, saved before each step: a failure then names the step that follows
        NO_ERR = OK,
        STARTUP = ConnectError,
        CON_ESTABLISH = ParameterError,
        CON_1001 = TransactionsError,
        AFTER_TRANSMIT = NegError,
        AFTER_NEG = PinPadParamsError,
        AFTER_PINPAD = DownLoadError
    };

    public enum NegRestartCode
    {
        All = 0,							// 0 => All
        ContinueFull = 1,					// 1 = >Continue full neg file(23)
        ContinueCancel = 2,					// 2 = >Continue update of neg file(25t8)
        ContinueUpdate = 3					// 3 = >Continue add to neg file(24)
    };   
    
    /// <summary>
    /// Pairs a card issuer number with the version date of its future-dated tkefim list, as one
    /// repeated entry inside message 1400.
    /// </summary>
    public class TransBatchFutureManpik
    {        
        public int Manpik = 0;
        public DateTime TkefimFutureManpikDate;
        // Returns data as a string
        public override string ToString()
        {
            // Each entry is always 10 characters: 2 digits of Manpik, then the date as yyyyMMdd,
            // so Manpik 3 gives "03" followed by eight date digits. A Manpik of 100 or more would
            // widen the entry and shift every later field.
            String srt = Manpik.ToString().PadLeft(2, '0');
            srt += MsgUtils.DateTimeToString(this.TkefimFutureManpikDate, "yyyyMMdd");
 
            return srt;
        }


    }
    // Message - system message for transactions(1400)
    // Message 1400
    public class TransBatchMsg : TransEMVMsg
    {
        // Store analysis data (8)
        private Int64 Retailer = 0;	        // V35. zero during nigrar a club (10=>8)
        /// <summary>
        /// Never assigned here, so it is written as its default 0. It takes one character only
        /// while the value stays in 0..9.
        /// </summary>
        private Int32 Action;

        // Parameters (30) (V35. Gntrkf. ANCAN inside System message transactions)
        private Int32 TBlackListGen;
        private DateTime TParmTerm;
        private DateTime TParmUpd = DateTime.MinValue;
        private DateTime TParmTourist = DateTime.MinValue;	        // Version date of solek cards parameters

        // Lists public
        private DateTime TTkefimIsra;	    // Version date Israel list of tkefim cards
        private DateTime TTkefimCal;		// Version date CAL list of tkefim cards
        private DateTime TMoadonIsra;		// Version date Israel club
        private DateTime TMoadonLeumi;	    // Version date Leumi club
        private DateTime TMoadonCal = DateTime.MinValue;	        // Version date CAL club

        // Floor limit (40)
        private String Filler1 = "";		// V35. 0 * 8
        private DateTime TFloorPl;		    // Floor limit pl
        private DateTime TFloorNonPl0;	    // Floor limit no pl cards lemida
        private DateTime TFloorNonPl1;		// Floor limit no pl cards nelle
        private DateTime TFloorTourist = DateTime.MinValue;	    // Floor limit solek

        private int TIsraVecGen;			// Version Vec Number Israel cards

        private int TCaalVecGen;			// Version Vec number CAL cards
        private int TLeumiVecGen;			// Version Vec number Leumi cards
        private int TGeneralVecGen;		    // Version general Vec number
        private int TVec90Updt = 0;		    // Version last updht in vec9

        /// Software Info version
        private SoftwareTypeInfo SoftWareTypeData;

        // Future Manpik
        private int NumEntries;			    // V35. NEW: number of tkefim future manpik
        private TransBatchFutureManpik[] FutureManpik = new TransBatchFutureManpik[0];
        private int FutureManpikVecGen;		// V35. NEW: vec number tkefim future manpik 1059..1066

        // Constructor
        public TransBatchMsg(int msgCode, int appMsgID, JENRInfo jenr, StartInfo start, bool bRunByWebService, out string err) : base(msgCode, appMsgID)
        {
            err = "";
            try
            {
                // With no version info, every version field stays at its default.
                if (jenr != null)
                {
                    //parameters
                    TBlackListGen = jenr.BlackListGen;
                    TParmTerm = jenr.ParmTerm;
                    TParmUpd = jenr.ParmUpd;
                    TParmTourist = jenr.ParmTourist;

                    //Lists public
                    TTkefimIsra = jenr.TkefimIsra;
                    TTkefimCal = jenr.TkefimCal;
                    TMoadonIsra = jenr.MoadonIsra;
                    TMoadonLeumi = jenr.MoadonLeumi;
                    TMoadonCal = jenr.MoadonCal;

                    //Floor limit 
                    TFloorPl = jenr.FloorPl;
                    TFloorNonPl0 = jenr.FloorNonPl0;
                    TFloorNonPl1 = jenr.FloorNonPl1;
                    TFloorTourist = jenr.FloorTourist;
                    TIsraVecGen = jenr.IsraVecGen;
                    TCaalVecGen = jenr.CaalVecGen;
                    TLeumiVecGen = jenr.LeumiVecGen;
                    TGeneralVecGen = jenr.GeneralVecGen;
                    TVec90Updt = jenr.Vec90Updt;

                    // FutureManpik
                    NumEntries = jenr.repeatTkefimManpik.Length;
                    FutureManpik = new TransBatchFutureManpik[NumEntries];
                    FutureManpikVecGen = jenr.VecFutureManpik;

                    for (int i = 0; i < jenr.repeatTkefimManpik.Length; i++)
                    {
                        // FutureManpik
                        FutureManpik[i] = new TransBatchFutureManpik();
                        FutureManpik[i].Manpik = jenr.repeatTkefimManpik[i].manpik;
                        FutureManpik[i].TkefimFutureManpikDate = jenr.repeatTkefimManpik[i].TkefimFutureManpik;
                    }
                }

                if (start != null)
                {
                    //store details
                    Retailer = start.RetailerNumber;
                }

                // Software Info version
                SoftWareTypeData = new SoftwareTypeInfo(bRunByWebService);

            }
            catch (Exception excp)
            {
                err = excp.Message;
            }
        }

        /// <summary>
        /// The host reads this message by position, so the order and width of each field below must
        /// not change. Dates are 8 characters, version numbers are 4 digits, and the retailer is 10
        /// digits.
        /// </summary>
        public override string ToString()
        {
            // Builds the repeated entries first, because the count of entries has to be written
            // before them.
            String temp = "";
            foreach (TransBatchFutureManpik f in FutureManpik)
            {
                temp += f.ToString();
            }


            this.Data = Retailer.ToString().PadLeft(10, '0');
            this.Data += Action.ToString();
            this.Data += TBlackListGen.ToString().PadLeft(4, '0');
            this.Data += MsgUtils.DateTimeToString(TParmTerm, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TParmUpd, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TParmTourist, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TTkefimIsra, "yyyyMMdd");

            this.Data += MsgUtils.DateTimeToString(TTkefimCal, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TMoadonIsra, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TMoadonLeumi, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TMoadonCal, "yyyyMMdd");
            this.Data += Filler1.PadLeft(8, '0');
            this.Data += MsgUtils.DateTimeToString(TFloorPl, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TFloorNonPl0, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TFloorNonPl1, "yyyyMMdd");
            this.Data += MsgUtils.DateTimeToString(TFloorTourist, "yyyyMMdd");
            this.Data += TIsraVecGen.ToString().PadLeft(4, '0');
            this.Data += TCaalVecGen.ToString().PadLeft(4, '0');
            this.Data += TLeumiVecGen.ToString().PadLeft(4, '0');
            this.Data += TGeneralVecGen.ToString().PadLeft(4, '0');
            this.Data += TVec90Updt.ToString().PadLeft(4, '0');
            this.Data += SoftWareTypeData.ManufID.PadLeft(3, ' ');
            this.Data += SoftWareTypeData.ManufUse.ToString().PadLeft(6, '0');
            this.Data += SoftWareTypeData.VersionDetails.ToString().PadLeft(2, ' ');
            this.Data += SoftWareTypeData.HostVersion.ToString().PadLeft(2, '0');
            this.Data += SoftWareTypeData.ManufDetails.ToString().PadLeft(7, ' ');
            // Filler2 is declared below, but its initializer runs before the constructor, so it is
            // already "" here and pads to 19 zeros.
            this.Data += Filler2.PadLeft(19, '0');
            // The count is written right before its entries and must equal the number of
            // 10-character entries in temp, or the host will misread the tail.
            this.Data += NumEntries.ToString().PadLeft(2, '0');
            this.Data += temp;
            // The vec number follows the variable-length list, so its offset depends on
            // NumEntries.
            this.Data += FutureManpikVecGen.ToString().PadLeft(4, '0');

            return base.ToString();
        }
        private String Filler2 = "";            // V35  (Eliminated from message 1050)
    }


    // System Message message for transactions. Set Date => Shamar Tkh, Send transactions, Request data of closed files. (1400)
    // Transactions - message 1401
    public class TransactionHeaderMsg : TransEMVMsg
    {
        // Variables
        public Int64 Retailer;
        public int FileNumber;
        public DateTime DateOpenFile;
        public Int64 Filler;

        //constructor
        public TransactionHeaderMsg(int msgCode, int appMsgID, int msgID, DataInfo data, StartInfo start) : base(msgCode, msgID, appMsgID)
        {
            if (start != null)
            {
                Retailer = start.RetailerNumber;
            }

            if (data != null)
            {
                // File number 0 is replaced by 1 and written back into the caller's DataInfo, so
                // the caller sees the change too.
                if (data.FileNumber == 0)
                {
                    data.FileNumber = 1;
                }

                FileNumber = data.FileNumber;
                DateOpenFile = data.FileOpenDate;
            }
        }

        public override string ToString()
        {
            Data = Retailer.ToString().PadLeft(10, '0'); // Retailer number
            Data += FileNumber.ToString().PadLeft(2, '0'); // File number

            Data += MsgUtils.DateTimeToString(DateOpenFile, "yyyyMMdd"); // File open date
            Data += Filler.ToString().PadLeft(6, '0'); //filler

            return base.ToString();
        }

        public override string ToLogString()
        {
            return "Retailer: " + Retailer.ToString().PadLeft(10, '0') + "\tFileNumber: " + FileNumber.ToString().PadLeft(2, '0') + "\tDateOpenFile: " + MsgUtils.DateTimeToString(DateOpenFile, "yyyyMMdd");
        }
    }

    /// <summary>
    /// One raw transaction record. The bytes are copied, so later changes to the caller's buffer
    /// don't reach the message.
    /// </summary>
    public class TransactionsRecordsData
    {
        public int DataLen = 0;
        public byte[] Data;

        public TransactionsRecordsData(byte[] buff)
        {
            // A null buffer leaves DataLen 0 and Data null.
            if (buff == null)
            {
                return;
            }

            DataLen = buff.Length;
            Data = new byte[DataLen];
            Array.Copy(buff, Data, DataLen);
        }
    }

    // Transactions - message 1402
    public class TransactionBodyMsg : TransEMVMsg
    {
        // Variables
        public Int64 BlockTotal;
        public Int64 NumberOfRec;
        public TransactionsRecordsData[] RecordsData;

        //constructor
        public TransactionBodyMsg(int msgCode, int appMsgID, int msgID, int MaxTranInBlock) : base(msgCode, msgID, appMsgID)
        {
            // Slots start null; the caller must fill at least as many as it later passes as Count
            // to CreateBuffData.
            RecordsData = new TransactionsRecordsData[MaxTranInBlock];
        }

        public override string ToString()
        {
            Data = BlockTotal.ToString().PadLeft(12, '0'); // Block total  
            Data += NumberOfRec.ToString().PadLeft(10, '0'); // Number of Record  

            return base.ToString();
        }

        /// <summary>
        /// Lays out each record as a 4-digit ASCII length followed by its bytes, then ends the
        /// block with ten '0' bytes. totalBuffLength must equal the sum of the first Count record
        /// lengths, or the copy overruns or leaves unused bytes. For example, records of 100 and 50
        /// bytes give 150 + 2*4 + 10 = 168 bytes.
        /// </summary>
        public void CreateBuffData(int Count, int totalBuffLength)
        {
            BufData = new byte[totalBuffLength + (Count * 4) + 10];
            NumberOfRec = Count;
            int BuffPos = 0;
            for (int i = 0; i < Count; i++)
            {
                // A record of 10000 bytes or more would produce 5 digits, and the copy of only 4
                // would lose a digit.
                Array.Copy(Encoding.UTF8.GetBytes(RecordsData[i].DataLen.ToString().PadLeft(4, '0')), 0, BufData, BuffPos, 4);
                BuffPos += 4;
                Array.Copy(RecordsData[i].Data, 0, BufData, BuffPos, RecordsData[i].Data.Length);
                BuffPos += RecordsData[i].Data.Length;
            }

            // The trailing zeros start right after the last record; their room is the +10 in the
            // allocation.
            for (int i = 0; i < 10; i++)
            {
                BufData[i + BuffPos] = (byte)'0';
            }
        }

        public override string ToLogString()
        {
            return "BlockTotal: " + BlockTotal.ToString().PadLeft(12, '0') + "\t NumberOfRec: " + NumberOfRec;
        }


    }

    // Transactions - message 1404
    public class TransactionSessionInfo
    {
        public Int64 tNumRecs;
        public Int64 hNumRecs;
        public Int64 tCreditSums;
        public Int64 hCreditSums;
        public Int64 tDebitSums;
        public Int64 hDebitSums;

        static public int len = 68;  // 10 + 10 + 12 + 12 + 12 + 12
        private static readonly string m_exp = @"^([0-9]{10}[0-9]{10}[0-9]{12}[0-9]{12}[0-9]{12}[0-9]{12})";
        private static System.Text.RegularExpressions.Regex m_reg = new System.Text.RegularExpressions.Regex(m_exp);

        public TransactionSessionInfo(string data)
        {
            // Offsets follow the widths in len: 0, 10, 20, 32, 44 and 56. The constructor does not
            // validate; IsMatch should pass first, or Convert throws on non-digits.
            tNumRecs = Convert.ToInt64(data.Substring(0, 10));
            hNumRecs = Convert.ToInt64(data.Substring(10, 10));
            tCreditSums = Convert.ToInt64(data.Substring(20, 12));
            hCreditSums = Convert.ToInt64(data.Substring(32, 12));
            tDebitSums = Convert.ToInt64(data.Substring(44, 12));
            hDebitSums = Convert.ToInt64(data.Substring(56, 12));
        }

        public static Boolean IsMatch(string data)
        {
            return m_reg.IsMatch(data);
        }

    }

    /// <summary>
    /// Reply to the transaction upload. It has an 18-character header: 8-digit session number,
    /// 8-character date, one response code character and one filler character. The 68-character
    /// session info follows immediately after.
    /// </summary>
    public class TransactionOKResponse
    {
        static public int len = 18;  // 8 + 8 + 1 + 1
        /// <summary>
        /// The class [P,N] also accepts a comma; only "P" counts as success in bOK.
        /// </summary>
        private static readonly string m_exp = @"^([0-9]{8}[0-9]{8}[P,N]{1}[\w]{1})";
        static System.Text.RegularExpressions.Regex m_reg = new System.Text.RegularExpressions.Regex(m_exp);

        public Int64 SessionNumber;
        public DateTime SessionDate;
        public string ResponseCode;
        public int Filler;

        public TransactionSessionInfo SessionInfo;

        public TransactionOKResponse()
        {
            SessionNumber = 0;
            SessionDate = DateTime.MinValue;
            ResponseCode = "";
            Filler = 0;
            SessionInfo = null;
        }

        public TransactionOKResponse(byte[] msg)
        {
            // The filler character at offset 17 is not parsed; the Filler field keeps its default.
            SessionNumber = Convert.ToInt64(Encoding.UTF8.GetString(msg, 0, 8));

            SessionDate = MsgUtils.ConvertToDateTime(Encoding.UTF8.GetString(msg, 8, 8));

            ResponseCode = Encoding.UTF8.GetString(msg, 16, 1);

            // Session Info
            SessionInfo = new TransactionSessionInfo(Encoding.UTF8.GetString(msg, 18, TransactionSessionInfo.len));
        }

        /// <summary>
        /// Returns null unless both the header and the session info have the expected shape. The
        /// message must hold at least 18 + 68 = 86 bytes, otherwise GetString throws instead of
        /// returning null.
        /// </summary>
        static public TransactionOKResponse CreateIfMatch(byte[] msg)
        {
            // Check First header message
            string strHdr = Encoding.UTF8.GetString(msg, 0, TransactionOKResponse.len);
            string strSessInfo = Encoding.UTF8.GetString(msg, TransactionOKResponse.len, TransactionSessionInfo.len);

            if (m_reg.IsMatch(strHdr) && TransactionSessionInfo.IsMatch(strSessInfo))
            {
                return new TransactionOKResponse(msg);
            }

            return null;
        }

        public bool bOK()
        {
            return (ResponseCode == "P");
        }
    }

    // Transactions Report - 1501
    public class TransactionReportReq : TransEMVMsg
    {
        // Variables
        public Int64 ReceiptNo;
        public DateTime ReceiptDate;
        public Int64 Retailer;

        /// <summary>
        /// Report request body: 8-digit receipt number, date and 10-digit retailer, 26 characters
        /// in all.
        /// </summary>
        public TransactionReportReq(int msgID, Int64 receiptNo, DateTime receiptDate, Int64 retailer) : base((Int32)MessageCodes.TransReport, msgID, (Int32)AppMsgID.TransactionsReportReq)
        {
            ReceiptNo = receiptNo;
            ReceiptDate = receiptDate;
            Retailer = retailer;
        }

        public override string ToString()
        {
            // Arrange data in the correct format
            Data = ReceiptNo.ToString().PadLeft(8, '0');
            Data += MsgUtils.DateTimeToString(ReceiptDate, "yyyyMMdd");
            Data += Retailer.ToString().PadLeft(10, '0');


            return base.ToString();
        }
    }

    /// <summary>
    /// Report reply: a 26-character header, then report text of any length.
    /// </summary>
    public class TransactionReportRsp
    {
        public Int64 SessionNumber;
        public DateTime DT;
        public Int64 Retailer;
        public String ReportText = "";
        public byte[] buff;
        static public int len = 26;   //  8 + 8 + 10       

        static readonly string m_exp = @"^([0-9]{8}[0-9]{8}[0-9]{10})";
        static System.Text.RegularExpressions.Regex m_reg = new System.Text.RegularExpressions.Regex(m_exp);

        public TransactionReportRsp(byte[] msg, Encoding enc)
        {
            string MsgStr = enc.GetString(msg);

            SessionNumber = Convert.ToInt64(MsgStr.Substring(0, 8));

            String Dt = MsgStr.Substring(8, 8);
            // The date is read as yyyyMMdd; an invalid day or month throws.
            DT = new DateTime(Convert.ToInt32(Dt.Substring(0, 4)), Convert.ToInt32(Dt.Substring(4, 2)), Convert.ToInt32(Dt.Substring(6, 2)));
            Retailer = Convert.ToInt64(MsgStr.Substring(16, 10));
            // ReportText is cut by characters and buff by bytes. The two hold the same content
            // only when enc uses one byte per character.
            ReportText = MsgStr.Substring(len, MsgStr.Length - len);

            buff = new byte[msg.Length - len];
            Array.Copy(msg, len, buff, 0, msg.Length - len);

        }

        /// <summary>
        /// The message must hold at least 26 bytes, or GetString throws rather than returning null.
        /// </summary>
        static public TransactionReportRsp CreateIfMatch(byte[] msg, Encoding enc)
        {
            // Check Header message
            string strHdr = enc.GetString(msg, 0, len);
            if (m_reg.IsMatch(strHdr))
            {
                return new TransactionReportRsp(msg, enc);
            }
            return null;
        }
    }

    /// <summary>
    /// Request for the blocked-card list, sent from a given host version and restart point.
    /// </summary>
    public class NegRequestMsg : TransEMVMsg
    {
        // Variables
        public Int64 Retailer;
        public SizeOfNegBlock MessageLength;
        public int Filler;
        public int Filler2;
        public int RestartCode;
        public int StartBlockNo;
        public int HostBlackList;

        //constructor
        public NegRequestMsg(int msgCode, int appMsgID, StartInfo start, int blackListG, int restartCode) : base(msgCode, appMsgID)
        {
            HostBlackList = blackListG;
            RestartCode = restartCode;
            if (start != null)
            {
                Retailer = start.RetailerNumber;
                MessageLength = start.SizeOfNegBlock;
            }
        }

        public override string ToString()
        {
            this.Data = Retailer.ToString().PadLeft(10, '0');
            // Written without padding, so its width depends on the enum value; a multi-digit value
            // would shift every field after it.
            this.Data += ((int)MessageLength).ToString();            
            this.Data += Filler.ToString().PadLeft(4, '0');
            this.Data += Filler2.ToString().PadLeft(3, '0');
            // One character, which fits the NegRestartCode values 0..3.
            this.Data += RestartCode.ToString().PadLeft(1, '0');
            this.Data += StartBlockNo.ToString().PadLeft(4, '0');
            this.Data += HostBlackList.ToString().PadLeft(4, '0');

            return base.ToString();
        }
    }

    public class NegResponseData
    {
        /// <summary>
        /// Static and shared by all instances. The parameterless constructor resets it to 0, which
        /// changes what GetDataLength returns everywhere.
        /// </summary>
        static int CardLength = 10;
        /// <summary>
        /// Size of the short blocked-card reply; AuthMsg adds the 10-character header length to it.
        /// </summary>
        public static readonly int NegSmallLen = 14;

        public static int len = 10;                 // 4 + 4 + 2

        public int HostBlackListGen;
        public int NumOfCards;
        public bool LastBlock;
        public int filler;
        public string Data;


        public NegResponseData()
        {
            HostBlackListGen = 0;
            NumOfCards = 0;
            LastBlock = false;
            filler = 0;
            Data = "";
            CardLength = 0;
        }

        /// <summary>
        /// A full reply starts with a 10-character header (4-digit version, 4-digit count,
        /// last-block flag, filler) before the compressed card data. The short form is compressed
        /// data only, with no header, so the header fields stay at their defaults.
        /// </summary>
        public NegResponseData(byte[] msg, bool bSmall = false)
        {
            byte[] CompressedData = null;
            if (!bSmall)
            {
                string StrHdr = Encoding.UTF8.GetString(msg, 0, NegResponseData.len);

                HostBlackListGen = Convert.ToInt32(StrHdr.Substring(0, 4));
                NumOfCards = Convert.ToInt32(StrHdr.Substring(4, 4));
                // Only "1" marks the last block; any other character means more blocks follow.
                LastBlock = (StrHdr.Substring(8, 1) == "1");
                filler = Convert.ToInt32(StrHdr.Substring(9, 1));

                // A full reply shorter than 10 bytes gives a negative array size and throws.
                CompressedData = new byte[msg.Length - NegResponseData.len];
                Array.Copy(msg, NegResponseData.len, CompressedData, 0, CompressedData.Length);
            }
            else
            {
                CompressedData = new byte[msg.Length];
                Array.Copy(msg, 0, CompressedData, 0, CompressedData.Length);
            }
            // The decompressed card data is read as ASCII text.
            Data = Encoding.ASCII.GetString(Utils.Utils.CompressedBytesToBytes(CompressedData));
        }

        public static int GetDataLength()
        {
            return CardLength;
        }

    }
    // PinPadParm -(1701) // CAKeys - (1703) // Bin Range - (1704)  - (PSAPINFO)

    public class PPHashInfo
    {
        public string PinPadParamsHash = "";
        public string CAKeysHash = "";
        public string BinHash = "";
    }

    /// <summary>
    /// Digest request: the host compares the three 40-character hashes with its own, to decide
    /// which PIN pad tables to send.
    /// </summary>
    public class PinPadParamsReqMsg : TransEMVMsg
    {
        // Variables
        public Int64 Retailer;
        public Int64 PinPadCode;
        public string PinPadParamsHash = "";
        public string CAKeysHash = "";
        public string BinHash = "";
        public String Filler2 = "";

        //constructor
        public PinPadParamsReqMsg(int msgID, StartInfo start) : base((Int32)MessageCodes.PinPadParm, msgID, (Int32)AppMsgID.PinPadParmDigest)
        {
            // start must not be null here; it is dereferenced without a check.
            Retailer = start.RetailerNumber;
            PinPadParamsHash = "";
            CAKeysHash = "";
            BinHash = "";
            Filler2 = "";

        }

        public override string ToString()
        {
            this.Data = Retailer.ToString().PadLeft(10, '0');
            this.Data += PinPadCode.ToString().PadLeft(10, '0');

            // A hash longer than 40 characters is not cut and would widen the message.
            this.Data += PinPadParamsHash.PadLeft(40, '0');
            this.Data += CAKeysHash.PadLeft(40, '0');
            this.Data += BinHash.PadLeft(40, '0');

            this.Data += Filler2.ToString().PadLeft(50, '0');
            return base.ToString();
        }
    }

    /// <summary>
    /// PIN pad reply: the first 10 characters are skipped, the next 40 are the hash, and the rest
    /// is the parameter data, which may be empty.
    /// </summary>
    public class PinPadRspMsg
    {
        public string DataHash = "";
        public string ParamData = "";

        public PinPadRspMsg(string data)
        {
            DataHash = data.Substring(10, 40);
            ParamData = data.Substring(50, data.Length - 50);
        }

        public static PinPadRspMsg CreateIfMatch(string data)
        {
            // 50 is the shortest input the two Substring calls can handle.
            if (data.Length >= 50)
            {
                return new PinPadRspMsg(data);
            }
            return null;
        }
    }

    // Download
    //1801
    public class DownloadReqMsg_1801 : TransEMVMsg
    {
        public Int64 Retailer;
        public Int32 BlockSize;
        public String Filler = "";

        //constructor
        public DownloadReqMsg_1801(int msgID, StartInfo start) : base((Int32)MessageCodes.Download, msgID, (Int32)AppMsgID.DownloadReq)
        {
            Retailer = start.RetailerNumber;
            // Sent as "03"; its meaning is not defined in this class.
            BlockSize = 3;

        }

        public override string ToString()
        {
            Data = Retailer.ToString().PadLeft(10, '0');
            Data += BlockSize.ToString().PadLeft(2, '0');
            Data += Filler.ToString().PadLeft(36, '0');

            return base.ToString();
        }
    }

    // 1803
    public class DownloadFileReq_1803 : TransEMVMsg
    {
        // Variables
        public Int64 Retailer;
        public Int32 FvvType;
        public String FileName = "";
        public String ManufId = "";
        public String Model = "";
        public String FileVersion = "";
        public String FileLen = "";
        public String FVV = "";
        public Int64 BlockNumber;
        public Int32 BlockSize = 3;
        public String Filler = "";

        //constructor
        public DownloadFileReq_1803(int msgID, StartInfo start) : base((Int32)MessageCodes.Download, msgID, (Int32)AppMsgID.DownloadReqFile)
        {
            Retailer = start.RetailerNumber;
            BlockSize = 3;
        }

        public override string ToString()
        {
            // FileName and Model are cut to their field widths so the fixed layout holds. ManufId,
            // FileVersion, FileLen and FVV are only padded, so longer values would shift later
            // fields.
            if (FileName.Length > 32)
            {
                FileName = FileName.Substring(0, 32);
            }
            if (Model.Length > 10)
            {
                Model = Model.Substring(0, 10);
            }

            this.Data = Retailer.ToString().PadLeft(10, '0');
            this.Data += FileName.PadRight(32, ' ');
            this.Data += ManufId.PadLeft(3, ' ');
            this.Data += Model.PadLeft(10, ' ');
            this.Data += FileVersion.ToString().PadLeft(6, ' ');
            this.Data += FileLen.PadLeft(12, '0');
            // FVV carries the check value whose kind is given by FvvType (see DownloadFvvType).
            this.Data += FVV.PadRight(64, ' ');
            this.Data += FvvType.ToString().PadLeft(2, '0');
            this.Data += BlockSize.ToString().PadLeft(2, '0');
            this.Data += Filler.ToString().PadLeft(17, '0');

            return base.ToString();
        }
    }

    // 1804    res 
    public class DownloadReceiveFile_1804
    {
        public static int len = 102;

        public string Retailer;
        public string FileName = "";
        public string FileVersion;
        public string FileLen = "";
        public int UpdateType;
        public int BlockSize;
        public long BlockNumber;
        public int LastBlock;
        public long BlockLength;
        public string Filler;
        public byte[] Data;
        public bool isOK = false;

        public DownloadReceiveFile_1804(string data, byte[] BufData)
        {

            Retailer = data.Substring(0, 10);
            FileName = data.Substring(10, 32).Trim();
            FileVersion = data.Substring(42, 6);
            FileLen = data.Substring(48, 12);

            // Any unparsable numeric field stops parsing with isOK false, so CreateIfMatch returns
            // null.
            if (!int.TryParse(data.Substring(60, 2), out UpdateType))
            {
                return;
            }
            if (!int.TryParse(data.Substring(62, 2), out BlockSize))
            {
                return;
            }
            if (!long.TryParse(data.Substring(64, 6), out BlockNumber))
            {
                return;
            }
            if (!int.TryParse(data.Substring(70, 1), out LastBlock))
            {
                return;
            }
            if (!long.TryParse(data.Substring(71, 6), out BlockLength))
            {
                return;
            }
            // Data is copied only when the declared length fits after the 102-byte header.
            // Otherwise Data stays null while isOK is still true, so callers must check Data as
            // well.
            if ((BlockLength > 0) && ((BlockLength + 77 + 25) <= BufData.Length))
            {
                Data = new byte[BlockLength];
                if (BlockLength != 0)
                {
                    Array.Copy(BufData, 102, Data, 0, BlockLength);
                }
            }
            isOK = true;
        }



        /// <summary>
        /// Inputs shorter than 102 characters are rejected before any Substring call can throw.
        /// </summary>
        public static DownloadReceiveFile_1804 CreateIfMatch(string data, byte[] BufData)
        {
            DownloadReceiveFile_1804 msg = null;
            if (data.Length >= len)
            {
                msg = new DownloadReceiveFile_1804(data, BufData);
                if (msg != null && msg.isOK)
                    return msg;
                return null;
            }
            return null;
        }
    }

    // RavSapak - 3001
    public class RavSapakRequestMsg : TransEMVMsg
    {
        // Variables
        private Int64 Retailer;

        // Constructor
        public RavSapakRequestMsg(int msgID, Int64 retailer) : base((Int32)MessageCodes.RavSapakRequest, msgID, (Int32)AppMsgID.RavSapakReq)
        {
            Retailer = retailer;
        }

        public override string ToString()
        {
            Data = Retailer.ToString().PadLeft(10, '0');
            return base.ToString();
        }
    }


    public class StartBatchOut
    {
        public Int64 ReceiptNo;
        public Int64 NumberOfRec;
        public Int64 TotalDebitTransSum;
        public Int64 TotalCreditTransSum;
        public String TransactionsReport = "";
        public String TotalXml = "";
    }

    public class AuthMsg : TransEMVMsg
    {
        /// <summary>
        /// 10 + 14 = 24: the negative-file header plus the short neg body.
        /// </summary>
        public static readonly int NegSmallLen = NegResponseData.len + NegResponseData.NegSmallLen;

        /// <summary>
        /// The request is passed through already encoded, as BufData.
        /// </summary>
        public AuthMsg(int msgCode, int appMsgID, byte[] ReqData) : base(msgCode, appMsgID)
        {
            BufData = ReqData;
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// Holds a result together with a flag telling whether it carries new data.
    /// </summary>
    public class OptionalOut<Type>
    {
        public bool bNewData;
        public Type Result { get; set; }
    }
}
