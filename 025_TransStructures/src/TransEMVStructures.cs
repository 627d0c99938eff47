/*
 * Builds and parses the text messages of a host protocol. Each message is a transport header
 * (TransHdr, 46 characters with version 0002), an optional 16-character application header
 * (TransHdrBody), text Data and optional raw bytes BufData. TransEMVMsg ties these parts together:
 * its parsing constructor takes an already parsed TransHdr plus the raw buffer, and its ToString
 * recomputes the body length before it writes both headers. Static MsgDetails tables map message
 * and application codes to a description, a file name and a data type, and TransHdrBody looks rows
 * up in them. MsgUtils formats bytes and dates for logs, and AckMsg builds acknowledgements.
 */
using System;
using Utils;
using BLL;
using System.Text.RegularExpressions;
using System.Security.Cryptography;


namespace TransStructures
{
    public class MsgUtils
    {

        /// <summary>
        /// Each byte becomes two uppercase hex digits. With bWithComma, a comma is written before
        /// every byte, so {0x0A, 0xFF} gives ",0A,FF" with a leading comma; without it, the result
        /// is "0AFF". A null buffer gives an empty string.
        /// </summary>
        public static string BufferToLog(byte[] buff, bool bWithComma = true)
        {
            string s = "";
            if (buff != null)
            {
                foreach (byte b in buff)
                {
                    if (bWithComma)
                        s += ",";
                    s += b.ToString("X").PadLeft(2, '0');
                }
            }
            return s;
        }


        /// <summary>
        /// Decides by exact runtime type what may be logged. A TransactionBodyMsg yields an empty
        /// string and an AuthMsg only "...", so this method never writes their buffers; a subclass
        /// of either does not match. Any other message's BufData is formatted by the byte overload
        /// with its default commas.
        /// </summary>
        public static string BufferToLog(TransEMVMsg msg, bool bWithComma = true)
        {
            string s = "";

            if (msg.GetType() == typeof(TransactionBodyMsg))
                return s;

            if (msg.GetType() == typeof(AuthMsg))
                return "...";

            if (msg.BufData != null)
                s = MsgUtils.BufferToLog(msg.BufData);

            return s;
        }

        /// <summary>
        /// DateTime.MinValue is written as zeros as long as the format string, so "yyyyMMdd" gives
        /// "00000000", which ConvertToDateTime reads back as MinValue.
        /// </summary>
        public static string DateTimeToString(DateTime DT, string Format)
        {
            if (DT == DateTime.MinValue)
                return "".PadLeft(Format.Length, '0');
            else
                return DT.ToString(Format);
        }

        /// <summary>
        /// Reads a yyyyMMdd prefix: characters 0-3 are the year, 4-5 the month and 6-7 the day,
        /// with time of day zero. Anything after the eighth character is ignored.
        /// </summary>
        public static DateTime ConvertToDateTime(string dt)
        {
            DateTime Result;
            try
            {
                // Zeros are trimmed first and spaces second, so an all-zero or blank field maps to
                // MinValue.
                if (dt.Trim(new char[] { '0' }).Trim(new char[] { ' ' }) == "")
                {
                    return DateTime.MinValue;
                }
                Result = new DateTime(Convert.ToInt32(dt.Substring(0, 4)), Convert.ToInt32(dt.Substring(4, 2)), Convert.ToInt32(dt.Substring(6, 2)));
            }
            catch
            {
                // Null input, fewer than eight characters, non-digits or an impossible date such
                // as month 13 all end here and yield MinValue instead of an exception.
                Result = DateTime.MinValue;
            }
            return Result;
        }
    }

    /// <summary>
    /// One row of the code tables. It holds the transport message code and application code, a
    /// description, a file name, and optionally a data type plus two strings, UpdateData and
    /// FieldInDataType. The short constructor leaves those last three null.
    /// </summary>
    public class MsgDetails
    {
        public MessageCodes MsgCode;
        public AppMsgID AppCode;
        public string Description;
        public string FileName;
        public string UpdateData;
        public Type DataType;
        public string FieldInDataType;

        public MsgDetails()
        {

        }

        public MsgDetails(MessageCodes code, AppMsgID appCode, string description, string fileName)
        {
            MsgCode = code;
            AppCode = appCode;
            Description = description;
            FileName = fileName;
        }

        /// <summary>
        /// FileName becomes the application code's decimal value when bFileNameIsCode is set, and
        /// is empty otherwise; for example, a code whose value is 1234 gets the file name "1234".
        /// </summary>
        public MsgDetails(MessageCodes code, AppMsgID appCode, string description, bool bFileNameIsCode,string updateData, Type dataType,string fieldInDataType)
        {
            MsgCode = code;
            AppCode = appCode;
            Description = description;
            FileName = bFileNameIsCode ? ((int)appCode).ToString() : "";
            UpdateData = updateData;
            DataType = dataType;
            FieldInDataType= fieldInDataType;
        }

    }

    /// <summary>
    /// Fixed-layout transport header. The field initializers are the defaults for an outgoing
    /// message: body length 12, error "000000", flags "00" and message ID 1.
    /// </summary>
    public class TransHdr
    {
        public int MessageCode;
        public int BodyLength = 12;
        public string Error = "000000";
        public string Flags = "00";
        public int MessageID = 1;
        public int ReplyID;

        public static readonly string Separator = "|";
        public static readonly string PP = "PP";
        /// <summary>
        /// Version is the only mutable static in the layout, but the regex below keeps 0002
        /// literally, so headers built with another Version would not pass IsMatch.
        /// </summary>
        public static string Version = "0002";

        /// <summary>
        /// Matches the start of a header: PP, version 0002, three six-digit fields, flags 00 and
        /// two six-digit fields, each followed by '|'. Only the start is anchored, so a body may
        /// follow.
        /// </summary>
        public static readonly string m_exp = @"^(PP[|]0002[|][0-9]{6}[|][0-9]{6}[|][0-9]{6}[|]0{2}[|][0-9]{6}[|][0-9]{6}[|])";
        public static Regex m_reg = new Regex(m_exp);

        /// <summary>
        /// Descriptions of the transport message codes. Every row uses AppMsgID.None and an empty
        /// file name.
        /// </summary>
        public static readonly MsgDetails[] MsgCodeList ={
                                                       new MsgDetails(MessageCodes.TransParm,AppMsgID.None,"שידור פרמטרים",""),
                                                       new MsgDetails(MessageCodes.ClubParms,AppMsgID.None,"פרמטרים של מועדונים",""),
                                                       new MsgDetails(MessageCodes.TkefimCards,AppMsgID.None,"קובץ כרטיסים תקפים",""),
                                                       new MsgDetails(MessageCodes.Floor,AppMsgID.None,"שידור תקרות",""),
                                                       new MsgDetails(MessageCodes.Vec,AppMsgID.None,"שידור ווקטורים",""),
                                                       new MsgDetails(MessageCodes.SystemMsgTransactions,AppMsgID.None,"הודעת מערכת / שידור עסקאות",""),
                                                       new MsgDetails(MessageCodes.TransReport,AppMsgID.None,"דו\"ח תקשורת",""),
                                                       new MsgDetails(MessageCodes.Neg,AppMsgID.None,"חסומים",""),
                                                       new MsgDetails(MessageCodes.PinPadParm,AppMsgID.None,"פרמטרים לPINPad",""),
                                                    };


        /// <summary>
        /// Reads fixed offsets matching ToString, six characters each: the code at 8, body length
        /// at 15, error at 22, message ID at 32 and reply ID at 39. The flags at 29 are not read
        /// and keep "00". Text shorter than 45 characters throws ArgumentOutOfRangeException, and
        /// non-digits in a numeric field throw FormatException.
        /// </summary>
        public TransHdr(string header)
        {
            MessageCode = Convert.ToInt32(header.Substring(8, 6));
            BodyLength = Convert.ToInt32(header.Substring(15, 6));
            Error = header.Substring(22, 6);
            MessageID = Convert.ToInt32(header.Substring(32, 6));
            ReplyID = Convert.ToInt32(header.Substring(39, 6));
        }

        public TransHdr(int msgCode)
        {
            MessageCode = msgCode;
        }

        public TransHdr(int msgCode,int msgID)
        {
            MessageCode = msgCode;
            MessageID = msgID;
        }

        /// <summary>
        /// Pads every number to six digits and ends each field with '|'. For example, code 1600
        /// with the defaults gives "PP|0002|001600|000012|000000|00|000001|000000|". A value above
        /// 999999 would widen its field and shift the offsets the parsing constructor reads.
        /// </summary>
        public override string ToString()
        {
            return PP + Separator +
                    Version + Separator +
                    MessageCode.ToString().PadLeft(6, '0') + Separator +
                    BodyLength.ToString().PadLeft(6, '0') + Separator +
                    Error.PadLeft(6, '0') + Separator +
                    Flags + Separator +
                    MessageID.ToString().PadLeft(6, '0') + Separator +
                    ReplyID.ToString().PadLeft(6, '0') + Separator;
        }

        /// <summary>
        /// Measures a freshly built header: 46 characters, unchanged by field values while each
        /// fits in six digits.
        /// </summary>
        public static int GetLength()
        {
            return (new TransHdr(0).ToString().Length);
        }

        /// <summary>
        /// These are the first eight characters of every header that ToString writes.
        /// </summary>
        public static string StartWith()
        {
            return PP + Separator + Version + Separator;
        }

        public static bool IsMatch(string s)
        {
            return m_reg.IsMatch(s);
        }
    }

    /// <summary>
    /// The 16-character application header: a 4-digit application ID, a compressed flag, a 4-digit
    /// reason, a 4-digit field-in-error, a more-data flag and a 2-digit sequence number.
    /// </summary>
    public class TransHdrBody
    {
        public int AppMsgId;
        public bool Compressed;
        public int Reason;
        public int FieldInErr;
        public bool MoreData;
        public int MsgSeq;

        public TransHdrBody(int appMsgID)
        {
            AppMsgId = appMsgID;
        }

        /// <summary>
        /// A flag is false only when its character is "0"; any other character, including a space,
        /// reads as true. Input shorter than 16 characters throws.
        /// </summary>
        public TransHdrBody(string appHeader)
        {
            AppMsgId = Convert.ToInt32(appHeader.Substring(0, 4));
            Compressed = (appHeader.Substring(4, 1) == "0" ? false : true);
            Reason = Convert.ToInt32(appHeader.Substring(5, 4));
            FieldInErr = Convert.ToInt32(appHeader.Substring(9, 4));
            MoreData = (appHeader.Substring(13, 1) == "0" ? false : true);
            MsgSeq = Convert.ToInt32(appHeader.Substring(14, 2));

        }

        /// <summary>
        /// Searches the AppCode table linearly by numeric ID, and the first matching row wins. When
        /// no row matches, it returns null, and TransEMVMsg stores that null in MsgDtl as it is.
        /// </summary>
        public MsgDetails GetMsgDetails()
        {
            foreach (MsgDetails md in AppCode)
            {
                if ((int)md.AppCode == AppMsgId)
                    return md;
            }
            return null;
        }

        /// <summary>
        /// Does the same search, keyed by the enum value.
        /// </summary>
        static public MsgDetails MsgDetailsFindByMsgID(AppMsgID code)
        {
            foreach (MsgDetails md in AppCode)
            {
                if (md.AppCode == code)
                    return md;
            }
            return null;
        }

        /// <summary>
        /// Writes the layout the string constructor reads. For example, ID 9000 with reason 1605
        /// and sequence 1 gives "9000016050000001".
        /// </summary>
        public override string ToString()
        {
            return AppMsgId.ToString().PadLeft(4, '0') +
                    (Compressed ? "1" : "0") +
                    Reason.ToString().PadLeft(4, '0') +
                    FieldInErr.ToString().PadLeft(4, '0') +
                    (MoreData ? "1" : "0") +
                    MsgSeq.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Rows are grouped by transport message code. Rows built with the seven-argument
        /// constructor and true take the code's number as their file name; the rest carry an
        /// explicit name, either empty or a NegConst or PPConst constant. All TkefimFuture rows
        /// share one type, update name and field name.
        /// </summary>
        public static readonly MsgDetails[] AppCode =
                {
                    new MsgDetails(MessageCodes.None,AppMsgID.CheckingRecord,"רשומת בקרה לסיום משלוח פרמטרי סליקה",""),
                    new MsgDetails(MessageCodes.TransParm,AppMsgID.RequestParms,"בקשה לשידור פרמטרים",""),
                    new MsgDetails(MessageCodes.TransParm,AppMsgID.DynamicParms,"פרמטרים דינאמיים למסוף",true,"",typeof(DynamicMishudarMasof),""),
                    new MsgDetails(MessageCodes.TransParm,AppMsgID.IsraeliCards,"סט פרמטרים לכרטיסים ישראלים",true,"ParmUpd",typeof(ParamSolekManpik),"parm_upd_date"),
                    new MsgDetails(MessageCodes.TransParm,AppMsgID.SolekTouristCardsParms,"סט פרמטרים לסולקי כרטיסי תייר",true,"ParmTourist",typeof(ParammSolekCartTayar),"parm_tourist_date"),
                    new MsgDetails(MessageCodes.TransParm,AppMsgID.ParmTerm,"פרמטרים כללים ברמת מסוף",true,"ParmTerm",typeof(ParammClalim),"parm_term_date"),

                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimIsra1,"קבוצת כרטיסים תקפים ישראכרט",true,"TkefimIsra",typeof(TkefimIsra_6_1),"tkefim_isra_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimCal,"קבוצת כרטיסים תקפים כ.א.ל",true,"TkefimCal",typeof(TkefimCal_6_2),"tkefim_cal_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture3,"קבוצת כרטיסים תקפים עתידי 3",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture4,"קבוצת כרטיסים תקפים עתידי 4",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture5,"קבוצת כרטיסים תקפים עתידי 5",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture7,"קבוצת כרטיסים תקפים עתידי 7",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture8,"קבוצת כרטיסים תקפים עתידי 8",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture9,"קבוצת כרטיסים תקפים עתידי 9",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture10,"קבוצת כרטיסים תקפים עתידי 10",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),
                    new MsgDetails(MessageCodes.TkefimCards,AppMsgID.TkefimFuture11,"קבוצת כרטיסים תקפים עתידי 11",true,"repeatTkefimManpik",typeof(TkefimFuture_6_3),"tkefim_future_manpik_date"),

                    new MsgDetails(MessageCodes.ClubParms,AppMsgID.MoadonIsra,"מועדוני ישראכרט ואמקס",true,"MoadonIsra",typeof(MuadonIsracart),"moadon_isra_date"),
                    new MsgDetails(MessageCodes.ClubParms,AppMsgID.MoadonLeumi,"מועדוני ל\"ק",true,"MoadonLeumi",typeof(MoadonLeumiCard),"moadon_leumi_date"),
                    new MsgDetails(MessageCodes.ClubParms,AppMsgID.ModaonCal,"מועדוני כ.א.ל",true,"MoadonCal",typeof(MesparMoadonCal),"moadon_cal_date"),
                    
                    new MsgDetails(MessageCodes.Floor,AppMsgID.FloorPL,"תקרות כרטיסים PL",true,"FloorPl",typeof(TecrotCartPL),"floor_PL_date"),
                    new MsgDetails(MessageCodes.Floor,AppMsgID.FloorNoPL0,"תקרות לשיטה 0 לכרטיסים ישראלים שאינם PL",true,"FloorNonPl0",typeof(TecrotShitaZero),"floor_nonPL0_date"),
                    new MsgDetails(MessageCodes.Floor,AppMsgID.FloorNoPL1,"תקרות לשיטה 1 לכרטיסים ישראלים שאינם PL",true,"FloorNonPl1",typeof(TecrotShitaOne),"floor_nonPL1_date"),
                    new MsgDetails(MessageCodes.Floor,AppMsgID.FloorTourist,"תקרות כרטיסי תייר",true,"FloorTourist",typeof(TekrotCartTayar),"floor_tourist_date"),

                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec1,"ווקטור 1",true,"IsraVecGen",typeof(Vector1),"isra_vec1_gen"),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec4,"ווקטור 4",true,"",typeof(Vector4),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec11,"ווקטור 11",true,"CaalVecGen",typeof(Vector_5_11),"cal_vec_gen"),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec15,"ווקטור 15",true,"",typeof(Vector_5_15),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec18,"ווקטור 18",true,"",typeof(Vector_5_18),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec31,"ווקטור 31",true,"LeumiVecGen",typeof(Vector_5_31),"leumi_vec_gen"),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec34,"ווקטור 34",true,"",typeof(Vector_5_34),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec41,"ווקטור 41",true,"VecFutureManpik",typeof(Vector_5_41),"future_manpik_vec_gen"),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec44,"ווקטור 44",true,"",typeof(Vector_5_44),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec6,"ווקטור 6",true,"GeneralVecGen",typeof(Vector6),"general_vec_gen"),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec12,"ווקטור 12",true,"",typeof(Vector_5_12),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec64,"ווקטור 64",true,"",typeof(Vector_5_64),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec80,"ווקטור 80",true,"",typeof(Vector_5_80),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec81,"ווקטור 81",true,"",typeof(Vector_5_81),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec82,"ווקטור 82",true,"",typeof(Vector_5_82),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec83,"ווקטור 83",true,"",typeof(Vector_5_83),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec91,"ווקטור 91",true,"",typeof(Vector_5_91),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec92,"ווקטור 92",true,"",typeof(Vector_5_92),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec93,"ווקטור 93",true,"",typeof(Vector_5_93),""),
                    new MsgDetails(MessageCodes.Vec,AppMsgID.Vec90,"ווקטור 90",true,"Vec90Updt",typeof(Vector_5_90),"vec90_upd_gen"),


                    new MsgDetails(MessageCodes.SystemMsgTransactions,AppMsgID.SystemMsg,"הודעת מערכת",true,"",null,""),
                    new MsgDetails(MessageCodes.SystemMsgTransactions,AppMsgID.Ack,"שידור עסקאות",false,"",null,""),
                    new MsgDetails(MessageCodes.SystemMsgTransactions,AppMsgID.TransactionsRsp,"אישור שידור עסקאות",""),

                    new MsgDetails(MessageCodes.TransReport,AppMsgID.TransactionsReportRsp,"דו\"ח סיכום תנועות",""),

                    new MsgDetails(MessageCodes.Neg,AppMsgID.NegCancel,"קובץ חסומים - ביטולים",true,"",null,""),
                    new MsgDetails(MessageCodes.Neg,AppMsgID.NegUpdate,"קובץ חסומים - תוספות",true,"",null,""),
                    new MsgDetails(MessageCodes.Neg,AppMsgID.NegFull,"קובץ חסומים מלא",true,"",null,""),
                    new MsgDetails(MessageCodes.Neg,AppMsgID.NegSmall,"קובץ חסומים קטן",NegConst.SmallFileName),

                    new MsgDetails(MessageCodes.PinPadParm,AppMsgID.PinPadParmDigest,"פרמטרים ל - PinPad",true,"",null,""),
                    new MsgDetails(MessageCodes.PinPadParm,AppMsgID.PinPadConfig,"פרמטרים ל - PinPad",PPConst.FileConfig),
                    new MsgDetails(MessageCodes.PinPadParm,AppMsgID.PinPadCAKeys,"פרמטרים ל - PinPad",PPConst.FileCAKey),
                    new MsgDetails(MessageCodes.PinPadParm,AppMsgID.PinPadBinRange,"פרמטרים ל - PinPad",PPConst.FileBinTable),

                    new MsgDetails(MessageCodes.Download,AppMsgID.DownloadReq,"עדכון גירסה",true,"",null,""),
                    new MsgDetails(MessageCodes.Download,AppMsgID.DownloadFilesList,"עדכון גירסה",true,"",typeof(Download_1802),""),
                    new MsgDetails(MessageCodes.Download,AppMsgID.DownloadReqFile,"עדכון גירסה",true,"",null,""),
                    new MsgDetails(MessageCodes.Download,AppMsgID.DownloadFileReceive,"עדכון גירסה",""),
                    
                    new MsgDetails(MessageCodes.AuthRequest,AppMsgID.AuthorizationReq,"בקשה לאישור",""),
                    new MsgDetails(MessageCodes.AuthRequest,AppMsgID.NegSmallAuthReq,"חסומים קטן",NegConst.SmallFileName),


                };
    }


    /// <summary>
    /// One protocol message. MsgDtl is the AppCode row for the application ID, or null when there
    /// is no application header or no matching row.
    /// </summary>
    public class TransEMVMsg :ICloneable
    {
        TransHdr m_Hdr;
        TransHdrBody m_HdrBody;

        public string Data = "";
        public byte[] BufData;
        public const int MaxLimitBuffer = 29000;

        public MsgDetails MsgDtl;

        /// <summary>
        /// An appMsgID of 0 means no application header: HeaderBody and MsgDtl stay null, and
        /// ToString writes only the transport header and Data.
        /// </summary>
        public TransEMVMsg(int msgCode, int appMsgID)
        {
            m_Hdr = new TransHdr(msgCode);

            if (appMsgID != 0)
            {
                m_HdrBody = new TransHdrBody(appMsgID);
                MsgDtl = m_HdrBody.GetMsgDetails();
            }
        }

        public TransEMVMsg(int msgCode, int msgID, int appMsgID)
        {
            m_Hdr = new TransHdr(msgCode,msgID);

            if (appMsgID != 0)
            {
                m_HdrBody = new TransHdrBody(appMsgID);
                MsgDtl = m_HdrBody.GetMsgDetails();
            }
        }

        /// <summary>
        /// Builds a received message. The first 16 characters of bodyMsg become HeaderBody and the
        /// rest becomes Data. ind is where the application header starts in bufData, and BufData
        /// receives everything after that header: with a 100-byte buffer and ind 46, BufData holds
        /// the 38 bytes from index 62. An ind past the end gives a negative length and throws.
        /// </summary>
        public TransEMVMsg(TransHdr hdrMsg, string bodyMsg, byte[] bufData, int ind)
        {
            m_Hdr = hdrMsg;
            m_HdrBody = new TransHdrBody(bodyMsg);
            // This is 16 while each parsed field fits its width.
            int ctrldataLen = m_HdrBody.ToString().Length;

            MsgDtl = m_HdrBody.GetMsgDetails();

            Data = bodyMsg.Substring(ctrldataLen);

            BufData = new byte[bufData.Length - ind - ctrldataLen];
            Array.Copy(bufData, ind + ctrldataLen, BufData, 0, bufData.Length - ind - ctrldataLen);
        }

        /// <summary>
        /// BodyLength must be set before the transport header is serialized, because the header
        /// embeds it: application header length plus Data length plus BufData length. The returned
        /// string holds the headers and Data only; BufData is counted but not included.
        /// </summary>
        public override string ToString()
        {
            int appLen = m_HdrBody == null ? 0 : m_HdrBody.ToString().Length;
            string sHead = "";
            if (BufData != null)
                sHead = "";
            m_Hdr.BodyLength = appLen + Data.Length;

            if (BufData != null)
                m_Hdr.BodyLength += BufData.Length;

            if (m_Hdr != null)
                sHead = m_Hdr.ToString();

            if (m_HdrBody != null)
                sHead += m_HdrBody.ToString();

            return  sHead + Data;

        }

        public TransHdr Header
        {
            get
            {
                return m_Hdr;
            }
            set
            {
                m_Hdr = value;
            }
        }

        public TransHdrBody HeaderBody
        {
            get
            {
                return m_HdrBody;
            }
            set
            {
                m_HdrBody = value;
            }
        }

        public virtual string ToLogString()
        {
            return "";
        }

        /// <summary>
        /// Shortens received text for logging. For codes 1600 and 2000 with a non-empty BufData, it
        /// keeps the 16-character application header plus ctrldataLen characters, then "..." and,
        /// in most cases, the number of bytes after the control data. For code 1800 data starting
        /// "1804", it cuts after the download file header instead. All other text is returned
        /// whole.
        /// </summary>
        public string ReceiveMessageToLogString(string sData)
        {
            string returnStr;
            try
            {
                int ctrldataLen = 0;
                byte[] bufData = null;

                // "1605" must be tested before the broader "160", because both match.
                if (m_Hdr.MessageCode == 1600 && sData.StartsWith("1605"))
                    ctrldataLen = NegResponseData.NegSmallLen;
                else if (m_Hdr.MessageCode == 1600 && (sData.StartsWith("160")))
                    ctrldataLen = NegResponseData.len;


                if ((m_Hdr.MessageCode == 2000) || (m_Hdr.MessageCode == 1600))
                {
                    // This is true only for code 2000 data that does not start with "160"; such
                    // data is logged without a byte count.
                    bool bBadData = (m_Hdr.MessageCode != 1600) && (!sData.StartsWith("160"));
                    if (BufData.Length > 0)
                    {
                        // For example, with ctrldataLen 20 and 120 bytes in BufData, the last 100
                        // bytes are copied and 100 is logged.
                        bufData = new byte[BufData.Length - ctrldataLen];
                        Array.Copy(BufData, ctrldataLen, bufData, 0, BufData.Length - ctrldataLen);
                        if (bBadData)
                        {
                            returnStr = sData.Substring(0, ctrldataLen + 16) + "...";
                        }
                        else
                        {
                            returnStr = sData.Substring(0, ctrldataLen + 16) + "... " + bufData.Length.ToString();
                        }
                        return returnStr;
                    }
                }


                if (((m_Hdr.MessageCode == 1800)) && (sData.StartsWith("1804")))
                {
                    ctrldataLen = DownloadReceiveFile_1804.len;
                    returnStr = sData.Substring(0, ctrldataLen + 16) + "...";
                    return returnStr;
                }
                return sData;
            }
            catch
            {
                // Text too short for the chosen prefix, a null BufData for code 1600 or 2000, or a
                // ctrldataLen larger than BufData all end here, and the whole text is logged with
                // a marker.
                return "*** Exception **** " + sData;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same TransHdr, TransHdrBody, BufData
        /// array and MsgDtl. Calling ToString on either one rewrites the shared header's
        /// BodyLength.
        /// </summary>
        public object Clone()
        {

            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// An acknowledgement with application ID 9000. Reason carries the acknowledged application ID;
    /// the longer constructor also sets the message ID and the received sequence number.
    /// </summary>
    public class AckMsg : TransEMVMsg
    {
        public AckMsg(int msgCode, int appRcvMsgID)
            : base(msgCode, 9000)
        {
            // HeaderBody exists here because the base constructor creates it for any non-zero
            // application ID.
            HeaderBody.Reason = appRcvMsgID;
        }

        public AckMsg(int msgCode, int appRcvMsgID, int MsgID,int RcvMsgSeq)
            : base(msgCode, 9000)
        {
            Header.MessageID = MsgID;
            HeaderBody.Reason = appRcvMsgID;
            HeaderBody.MsgSeq = RcvMsgSeq;
        }
    }

}
