/*
 * Looks up display text for three kinds of messages: operator messages, PIN pad prompts and
 * receipt labels, each stored in per-language resource tables. To find a text, the code takes the
 * enum value's name from ToString and looks it up, ignoring case, in a ResourceManager chosen from
 * a three-slot array by a language index. Operator text takes its language from the engine-wide
 * system language. PIN pad and receipt text take the language as an argument and fall back to
 * English when the value is not a defined language. The setters put a caller-supplied
 * ResourceManager into one slot of the shared static arrays, so every later lookup through that
 * slot reads from it.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Linq;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The class has an explicit static constructor, so its arrays are built and made
    /// case-insensitive on the first use of any member, not when the assembly loads.
    /// </summary>
    public static class Message
    {
        // The following enums must remain synchronized with their respective resource files

        public enum OperatorMessageID
        {
            /// <summary>
            /// NONE lies outside the run of entries that starts at 0. Its ToString name is NONE,
            /// which is looked up like any other key, so what it returns depends on whether the
            /// table holds that name.
            /// </summary>
            NONE = -1,
            /// <summary>
            /// Lookups go by name, not by number. The numbers only keep the names apart, and a name
            /// that shares a number with another becomes its alias.
            /// </summary>
            ACCOUNT_TYPE_INVALID = 0,
            ADDITIONAL_REQUEST_DATA_INVALID = 1,
            ADJUSTMENT_ERROR = 2,
            ADMIN_TRAN_TYPE_NOT_SUPPORTED = 3,
            AID_NOT_SUPPORTED = 4,
            APPROVED = 5,
            CAKEY_LIST_EMPTY = 6,
            CALLBACK_DELEGATE_ERROR = 7,
            CALLBACK_HANDLER_NOT_DEFINED = 8,
            CALLBACK_TIMEOUT = 9,
            CARD_CHECK_ERROR = 10,
            CARD_DOESNT_MATCH_ORIGINAL_TRANSACTION = 11,
            CARD_ENTRY = 12,
            CARD_ENTRY_ERROR = 13,
            CARD_ENTRY_METHOD_DOESNT_MATCH_ORIGINAL_TRANSACTION = 14,
            CARD_ENTRY_METHOD_INVALID = 15,
            CARD_NOT_SUPPORTED = 16,
            CHIP_REVERSAL_ERROR = 17,
            COMMS_AGENT_EXCEPTION = 18,
            COMMS_AGENT_CONNECTION_ERROR = 19,
            CONFIGURATION_OBJECT_NOT_INITIALIZED = 20,
            COULD_NOT_OPEN_COMM_PORT = 21,
            COULD_NOT_OPEN_SOCKET = 22,
            CREATE_OBJECT_ERROR = 23,
            CREDIT_TRAN_TYPE_NOT_SUPPORTED = 24,
            CURRENCY_CODE_INVALID = 25,
            DATABASE_CAPACITY_ERROR = 26,
            DEBIT_TRAN_TYPE_NOT_SUPPORTED = 27,
            DOWNLOAD_FILE_ERROR = 28,
            DRIVER_FILE_ERROR = 29,
            DRIVER_FILE_NOT_WRITABLE = 30,
            DRIVER_NOT_OPEN = 31,
            DRIVER_SETTINGS_FILE_ERROR = 32,
            DRIVER_SETTINGS_FILE_NOT_WRITABLE = 33,
            DRIVER_SETTINGS_FILE_WRITE_ERROR = 34,
            DRIVER_SETTINGS_FOLDER_ERROR = 35,
            DRIVER_SETTINGS_OBJECT_ERROR = 36,
            E2EE_MODE_DOES_NOT_SUPPORT_THIS_FUNCTION = 37,
            EMPTY_HOST_MESSAGE = 38,
            EMV_CONFIGURATION_ERROR = 39,
            EMV_REQUEST_DATA_INVALID = 40,
            EMV_TRANSACTION_ONLY = 41,
            EXPIRY_DATE_MISMATCH = 42,
            EVENTLOG_DELEGATE_ERROR = 43,
            EVENTLOG_FILE_ERROR = 44,
            EVENTLOG_FOLDER_ERROR = 45,
            EVENTLOG_WRITE_ERROR = 46,
            FILE_NOT_FOUND = 47,
            FORM_FILE_ERROR = 48,
            FORM_NOT_CONFIGURED = 49,
            FUNCTION_NOT_SUPPORTED = 50,
            GENERATE_HOST_APPROVAL_TXNTYPE_INVALID = 51,
            GET_OFFLINE_APPROVAL_ERROR = 52,
            HOST_ADDRESS_INVALID = 53,
            HOST_DRIVER_CALLBACK_DELEGATE_ERROR = 54,
            HOST_DRIVER_FILE_ERROR = 55,
            HOST_DRIVER_FILE_INFO_INVALID = 56,
            HOST_KEY_ERROR = 57,
            HOST_KEY_EXCHANGE = 58,
            HOST_NOT_CONNECTED = 59,
            HOST_OBJECT_NOT_DEFINED = 60,
            HOST_PARAMETER_DOWNLOAD = 61,
            HOST_PORT_INVALID = 62,
            HOST_PROCESSING = 63,
            HOST_SETTLEMENT = 64,
            HOST_TIMEOUT = 65,
            INITIALIZING_PINPAD = 66,
            INVALID_CALLBACK_DATA = 67,
            INVALID_CRYPTOGRAM_TYPE = 68,
            INVALID_E2EE_MODE = 69,
            INVALID_HOST_RESPONSE_DATA = 70,
            INVALID_TRANSACTION_TYPE = 71,
            KEY_MANAGEMENT_MODE_DOES_NOT_SUPPORT_THIS_FUNCTION = 72,
            KEY_MANAGEMENT_MODE_NOT_SUPPORTED_BY_HOST = 73,
            LOAD_BINTABLE_FILE_ERROR = 74,
            LOAD_CAKEY_FILE_ERROR = 75,
            LOAD_CONFIG_FILE_ERROR = 76,
            MANUAL_ENTRY_NOT_ALLOWED = 77,
            MISSING_BASE24_FID_HANDLER = 78,
            MISSING_DRIVER_OBJECT_CLASS = 79,
            MISSING_HOST_ENGINE_HANDLER = 80,
            MISSING_ISO8583_HANDLER = 81,
            MISSING_MERCHANTID_TERMINALID = 82,
            MISSING_OR_INVALID_DATA_ELEMENT = 83,
            MISSING_ORIGINAL_TXN_BATCH_RECORD = 84,
            MISSING_TXN_BATCH_RECORD = 85,
            NO_COMM_PORT_SELECTED = 86,
            NO_EMV_AIDS_DEFINED = 87,
            NO_HOST_SELECTED = 88,
            NO_PINPAD_SELECTED = 89,
            NOT_ALLOWED_FOR_PARTIAL_EMV_TXN = 90,
            NOT_ALLOWED_FOR_QUICKCHIP = 91,
            NOT_APPROVED = 92,
            NOT_COMPLETED = 93,
            OPEN_SOCKET_FAILED = 94,
            OPERATION_NOT_SUPPORTED = 95,
            OPERATION_NOT_VALID_BRANCH_TERMINAL = 96,
            OPERATION_NOT_VALID_NON_BRANCH_TERMINAL = 97,
            ORIGINAL_TRANSACTION_DATETIME_NOT_SET = 98,
            PAN_MISMATCH = 99,
            PARAMETER_DOWNLOAD_ERROR = 100,
            PIN_BLOCK_INVALID = 101,
            PINPAD_DRIVER_FILE_ERROR = 102,
            PINPAD_OBJECT_NOT_DEFINED = 103,
            POINT_OF_SERVICE_DATA_INVALID = 104,
            POS_DISPLAY_DELEGATE_ERROR = 105,
            POS_PROCESSING = 106,
            PRINTER_DELEGATE_ERROR = 107,
            PRINTER_FILE_ERROR = 108,
            PRINTER_FILE_WRITE_ERROR = 109,
            PRINTER_FOLDER_ERROR = 110,
            PROMPT_FILE_NOT_CONFIGURED = 111,
            PTXENGINE_ERROR = 112,
            RECEIVE_BUFFER_OVERRUN = 113,
            REVERSAL_CLASS_NOT_SUPPORTED = 114,
            REVERSAL_ERROR = 115,
            REVERSAL_HOST_REVERSAL_PENDING = 116,
            REVERSAL_TYPE_INVALID = 117,
            REQUEST_MAC_FAILURE = 118,
            SAVE_BINTABLE_FILE_ERROR = 119,
            SAVE_CAKEY_FILE_ERROR = 120,
            SAVE_CONFIG_FILE_ERROR = 121,
            SETTLEMENT_ERROR = 122,
            SSL_AUTHENTICATION_FAILED = 123,
            SSL_NOT_SUPPORTED = 124,
            SSL_REQUIRED = 125,
            SSL_SERVER_NAME_INVALID = 126,
            STATE_EXECUTION_ERROR = 127,
            STATS_FILE_ERROR = 128,
            STATS_FOLDER_ERROR = 129,
            TAGSOBJECT_DELEGATE_ERROR = 130,
            TRACE_DELEGATE_ERROR = 131,
            TRACE_FILE_ERROR = 132,
            TRACE_FILE_WRITE_ERROR = 133,
            TRACE_FOLDER_ERROR = 134,
            TRACK2_INVALID = 135,
            TRAN_CLASS_NOT_SUPPORTED = 136,
            TRAN_TYPE_NOT_SUPPORTED = 137,
            TRAN_TYPE_NOT_SUPPORTED_BY_HOST = 138,
            TRANSACTION_CANT_BE_COMPLETED = 139,
            TRANSACTION_CANT_BE_VOIDED = 140,
            TRANSACTION_COMPLETION_INVALID = 141,
            TRANSACTION_ERROR = 142,
            TRANSACTION_VOID_PREAUTH_INVALID = 143,
            TRANSACTION_VOID_PURCHASE_INVALID = 144,
            TRANSACTION_VOID_RETURN_INVALID = 145,
            TRANSMIT_FAILED = 146,
            TRANSMIT_MESSAGE_NULL = 147,
            TXN_BATCH_EMPTY = 148,
            TXN_BATCH_ERROR = 149,
            TXN_BATCH_FILE_ERROR = 150,
            TXN_BATCH_FOLDER_ERROR = 151,
            TXN_BATCH_NOT_AVAILABLE = 152,
            TXN_OBJECT_NOT_DEFINED = 153,
            UNHANDLED_PROCESSING_CODE = 154,
            UNSUPPORTED_CURRENCY_CODE = 155,
            UNSUPPORTED_DEVICE_CONNECTION_TYPE = 156,
            UNSUPPORTED_HOST = 157,
            UNSUPPORTED_PINPAD = 158,
            USB_DEVICE_NOT_ATTACHED = 159,
            VEGA_INIT_FILE_MISSING = 160,
            WAITING_FOR_SIGNATURE = 161,

            // The names the engine, its drivers and their callers use, beside the names above.
            AidNotSupported = AID_NOT_SUPPORTED,
            /// <summary>
            /// AlreadyVoided has value 140, the same as TRANSACTION_CANT_BE_VOIDED, so both produce
            /// the same ToString result and the same lookup key. The runtime does not fix which of
            /// several same-valued names ToString returns, so the table must hold the name that
            /// ToString actually returns for each shared value.
            /// </summary>
            AlreadyVoided = TRANSACTION_CANT_BE_VOIDED,
            BatchNotFound = TXN_BATCH_NOT_AVAILABLE,
            BranchModeRequired = OPERATION_NOT_VALID_NON_BRANCH_TERMINAL,
            CALLBACKHANDLEREXCEPTION = CALLBACK_DELEGATE_ERROR,
            CALLBACKHANDLEREXPECTED = CALLBACK_HANDLER_NOT_DEFINED,
            CALLBACKVALIDATEDATAEXCEPTION = INVALID_CALLBACK_DATA,
            CardCheckFailed = CARD_CHECK_ERROR,
            CardExpired = EXPIRY_DATE_MISMATCH,
            CardNotSupported = CARD_NOT_SUPPORTED,
            CardSwipedDoesNotMatch = PAN_MISMATCH,
            /// <summary>
            /// ContactingHost and PleaseWaitingContactingHost both equal HOST_PROCESSING (63). That
            /// gives three names for one value, and all three resolve to a single text.
            /// </summary>
            ContactingHost = HOST_PROCESSING,
            DataMissingOrInvalid = MISSING_OR_INVALID_DATA_ELEMENT,
            Declined = NOT_APPROVED,
            EVENTLOGEXCEPTION = EVENTLOG_DELEGATE_ERROR,
            EVENTLOGFAIL = EVENTLOG_WRITE_ERROR,
            EVENTLOGFAILLOGDIR = EVENTLOG_FOLDER_ERROR,
            EVENTLOGFILEINVALID = EVENTLOG_FILE_ERROR,
            EmvCompletionNotRequiredQuickChip = NOT_ALLOWED_FOR_QUICKCHIP,
            ErrorMessage = PTXENGINE_ERROR,
            FailedToExecuteChipReversal = CHIP_REVERSAL_ERROR,
            FailedToExecuteReversal = REVERSAL_ERROR,
            FileMissing = FILE_NOT_FOUND,
            HOSTDRIVERCALLBACKHANDLEREXCEPTION = HOST_DRIVER_CALLBACK_DELEGATE_ERROR,
            HOSTTRACEEVENTEXCEPTION = TRACE_DELEGATE_ERROR,
            INVALIDPINPADDRIVERNAME = UNSUPPORTED_PINPAD,
            InvalidCardEntryMethod = CARD_ENTRY_METHOD_INVALID,
            InvalidDriverConfiguration = KEY_MANAGEMENT_MODE_DOES_NOT_SUPPORT_THIS_FUNCTION,
            InvalidMessagingHostDriver = UNSUPPORTED_HOST,
            InvalidPinTransaction = TRAN_TYPE_NOT_SUPPORTED,
            InvalidTransaction = TRAN_TYPE_NOT_SUPPORTED_BY_HOST,
            InvalidTransactionType = INVALID_TRANSACTION_TYPE,
            ManualEntryInvalidCardType = MANUAL_ENTRY_NOT_ALLOWED,
            MissingHostObject = HOST_OBJECT_NOT_DEFINED,
            MissingPinPadObject = PINPAD_OBJECT_NOT_DEFINED,
            MissingTransactionObject = TXN_OBJECT_NOT_DEFINED,
            NoHostSpecified = NO_HOST_SELECTED,
            NoPrimaryAuth = MISSING_ORIGINAL_TXN_BATCH_RECORD,
            NotOpen = DRIVER_NOT_OPEN,
            NotSupportedBranchMode = OPERATION_NOT_VALID_BRANCH_TERMINAL,
            PINPADDRIVERNAME = NO_PINPAD_SELECTED,
            POSDISPLAYEVENTEXCEPTION = POS_DISPLAY_DELEGATE_ERROR,
            PRINTEREVENTEXCEPTION = PRINTER_DELEGATE_ERROR,
            PRINTERTRACEEVENTFAIL = PRINTER_FILE_WRITE_ERROR,
            PRINTERTRACEFAILTRACEDIR = PRINTER_FOLDER_ERROR,
            PRINTERTRACEFILEINVALID = PRINTER_FILE_ERROR,
            PinOperationNotSupported = OPERATION_NOT_SUPPORTED,
            PleaseWaitingContactingHost = HOST_PROCESSING,
            PleaseWaitingGettingTotals = HOST_SETTLEMENT,
            PleaseWaitingInitializing = INITIALIZING_PINPAD,
            PleaseWaitingProcessingCard = POS_PROCESSING,
            PleaseWaitingProcessingKeys = HOST_KEY_EXCHANGE,
            ProcessingSwipeTapInsert = CARD_ENTRY,
            StatsFileFolder = STATS_FOLDER_ERROR,
            StatsIOError = STATS_FILE_ERROR,
            TERMINAL_DOWNLOAD_FAILED = DOWNLOAD_FILE_ERROR,
            TRACEFAILTRACEDIR = TRACE_FOLDER_ERROR,
            TRACEFILEFAIL = TRACE_FILE_WRITE_ERROR,
            TRACEFILEINVALID = TRACE_FILE_ERROR,
            TransactionApprovedDeclinedOrFailed = NOT_COMPLETED,
            TransactionNotFound = MISSING_TXN_BATCH_RECORD,
            WaitingForSignature = WAITING_FOR_SIGNATURE,
            /// <summary>
            /// From here on the values continue past 161 and no other name shares them, so ToString
            /// returns exactly these names and each needs an entry with that spelling in every
            /// operator table. Another new ID would take 166, because reusing a taken number
            /// silently turns the new name into an alias.
            /// </summary>
            DisplayAuthCode = 162,
            EMVErrorInvalidMessage = 163,
            EmvCompletionNotRequired = 164,
            InvalidTransactionID = 165
        }

        /// <summary>
        /// Follows the same scheme as the operator IDs: primary names from 0 to 72, aliases that
        /// reuse those values, then standalone names from 73 to 78 that must appear as keys in each
        /// PIN pad table.
        /// </summary>
        public enum PINPadMessageID // replaces PtProcessMessages
        {
            NONE = -1,
            AMOUNT_CONFIRMATION = 0,
            APP_BLOCKED = 1,
            APPROVED = 2,
            APPROVED_SIGN = 3,
            AUTHORIZATION = 4,
            AUTHORIZING = 5,
            BALANCE = 6,
            BALANCE_INQUIRY = 7,
            CARD_BLOCKED = 8,
            CARD_ERROR = 9,
            CARD_NOT_ACCEPTED = 10,
            CARD_NOT_SUPPORTED = 11,
            CARD_ONLY = 12,
            CARD_READ_OK = 13,
            CARD_VERIFY = 14,
            CARDHOLDER_BALANCE = 15,
            CASH_ADVANCE = 16,
            CASHBACK = 17,
            CASHBACK_AMOUNT = 18,
            CHEQ = 19,
            CLEAR_DISPLAY = 20,
            CONFIRM_AMOUNT = 21,
            CONFIRM_CURRENT_PIN = 22,
            CONFIRM_NEW_PIN = 23,
            CREDIT = 24,
            DEBIT = 25,
            DECLINED = 26,
            DOWNLOADING_FILE = 27,
            ENTER_CURRENT_PIN = 28,
            ENTER_NEW_PIN = 29,
            ENTER_PIN = 30,
            ERROR_OTHER_CARD = 31,
            FOR_INSTRUCTIONS = 32,
            INITIALIZING = 33,
            INSERT_CARD = 34,
            INSERT_OR = 35, // previously PS5_INSERT_OR
            INSERT_OR_SWIPE_CARD = 36,
            INSERT_TAP_OR = 37,
            INVALID_PIN = 38,
            LAST_PIN_TRY = 39,
            NEW_PINS_DO_NOT_MATCH_RETRY = 40,
            NOT_APPROVED = 41,
            NOT_APPROVED_COMM_ERROR = 42,
            NOT_AVAILABLE = 43,
            NOT_COMPLETED = 44,
            OK = 45,
            PIN_ERROR_RETRY = 46,
            PLEASE_ENTER_CARD_NUMBER = 47,
            PLEASE_ENTER_CARD_VERIFICATION_CODE = 48,
            PLEASE_ENTER_EXPIRY_DATE = 49,
            PLEASE_SIGN = 50,
            PLEASE_WAIT = 51,
            PRESENT_ONE = 52, // previously PS5_PRESENT_ONE
            PURCHASE = 53,
            PURCHASE_VOID = 54,
            RE_ENTER_PIN = 55,
            REMOVE_CARD = 56,
            RETURN = 57,
            RETURN_VOID = 58,
            SAV = 59,
            SEE_PHONE = 60,
            SELECT_ACCOUNT = 61,
            SELECT_APP = 62,
            SELECT_CARD_TYPE = 63,
            SELECT_LANGUAGE = 64,
            SIGNATURE = 65,
            SWIPE_CARD = 66,
            TIP_AMOUNT = 67,
            TOTAL_AMOUNT = 68,
            TRY_AGAIN = 69,
            USE_CHIP = 70,
            USE_MAG_STRIPE = 71,
            WELCOME = 72,

            // The names the engine, its drivers and their callers use, beside the names above.
            Approved = APPROVED,
            /// <summary>
            /// Both this name and XGCDline1 equal PLEASE_ENTER_CARD_NUMBER (47), so either one
            /// yields the same key and the same text.
            /// </summary>
            CardEntryManualMessageTitle = PLEASE_ENTER_CARD_NUMBER,
            XGCDline1 = PLEASE_ENTER_CARD_NUMBER,
            Checking = CHEQ,
            Credit = CREDIT,
            CvvEntryMessage = PLEASE_ENTER_CARD_VERIFICATION_CODE,
            Debit = DEBIT,
            Declined = DECLINED,
            EnterOldPIN = ENTER_CURRENT_PIN,
            EnterPIN = ENTER_PIN,
            InsertCard = INSERT_CARD,
            InsertOrSwipeCard = INSERT_OR_SWIPE_CARD,
            NotSupported = NOT_AVAILABLE,
            PleaseWait = PLEASE_WAIT,
            ReEnterPIN = RE_ENTER_PIN,
            Savings = SAV,
            SelectAccountType = SELECT_ACCOUNT,
            SelectCreditDebit = SELECT_CARD_TYPE,
            TransactionNotCompleted = NOT_COMPLETED,
            ContactlessTransactionNotAllowed = 73,
            ReversalNotPerformed = 74,
            TapOrInsertOrSwipeCard = 75,
            TransactionCancelled = 76,
            TransactionHasFailed = 77,
            UICSNeedsInsertOrTap = 78
        }

        /// <summary>
        /// Receipt labels use primary names 0 to 68 and a single alias. StatsReportHTML equals
        /// STATISTICS_REPORT (50), so both read the same entry.
        /// </summary>
        public enum ReceiptMessageID // replaces RpProcessMessages
        {
            NONE = -1,
            ACI_ISO = 0,
            ATC_AC_LABEL = 1,
            AMOUNT = 2,
            APPROVED = 3,
            AUTH_ONLY = 4,
            AVS_RESULT_CODE = 5,
            BATCH_NUM = 6,
            CASH_ADVANCE = 7,
            CASHBACK = 8,
            CASHBENEFIT = 9,
            CHEQUING = 10,
            CHIP_ABBREVIATION = 11,
            CUSTOMER_CODE = 12,
            CUSTOMER_COPY = 13,
            CVV_RESULT_CODE = 14,
            DEBIT_ACCOUNT = 15,
            DECLINED = 16,
            DEFAULT = 17,
            DESCRIPTION = 18,
            EBT_ACCOUNT = 19,
            EBT_VOUCHER_NUMBER = 20,
            EMV_OFFLINE_DATA = 21,
            FOODSTAMP = 22,
            EXP = 23,
            FALLBACK_ABBREVIATION = 24,
            HOST_TOTALS = 25,
            IN_BALANCE = 26,
            INVOICE_NUM = 27,
            MANUAL_ABBREVIATION = 28,
            MERCHANT_COPY = 29,
            MERCHANT_ID = 30,
            NO_SIGNATURE_REQUIRED = 31,
            NOT_APPROVED = 32,
            NOT_COMPLETED = 33,
            OUT_OF_BALANCE = 34,
            PIN_ENTRY_LEGAL = 35,
            PRE_AUTH = 36,
            PRE_AUTH_COMPLETION = 37,
            PROXIMITY_ABBREVIATION = 38,
            PURCHASE = 39,
            RECORD_NUM = 40,
            REPORT_DATE = 41,
            RESPONSE_CODE = 42,
            RETRIEVAL_REF_NUM = 43,
            RETURN = 44,
            SAVINGS = 45,
            SEQUENCE = 46,
            SETTLEMENT_ERROR = 47,
            SETTLEMENT_REPORT = 48,
            SIGNATURE_CAPTURED = 49,
            STATISTICS_REPORT = 50,
            SWIPE_ABBREVIATION = 51,
            TAX = 52,
            TERMINAL_ID = 53,
            TERMINAL_TOTALS = 54,
            THANK_YOU = 55,
            TIP = 56,
            TOTAL = 57,
            TRN_REF_NUM = 58,
            TRY_AGAIN = 59,
            TTQ_CPR_LABEL = 60,
            TTQ_CTQ_LABEL = 61,
            TVR_TSI_LABEL = 62,
            TRACE_NUM = 63,
            UNKNOWN_CARDTYPE = 64,
            VALIDATION_CODE = 65,
            VERIFIED_BY_PIN = 66,
            VOID_PURCHASE = 67,
            VOID_RETURN = 68,

            // The names the engine, its drivers and their callers use, beside the names above.
            StatsReportHTML = STATISTICS_REPORT
        }

        /// <summary>
        /// Slot order matters because the language value is used directly as the index: slot 0 is
        /// English, 1 French and 2 Hebrew. Each manager is bound to the assembly that holds this
        /// class. ResourceManager reads a table only on its first lookup, so a wrong base name
        /// shows up at the first GetString, not here.
        /// </summary>
        private static ResourceManager[] _operatorResource = new ResourceManager[]
        {
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageOperator_EN", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageOperator_FR", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageOperator_HE", Assembly.GetExecutingAssembly())
        };

        /// <summary>
        /// The language comes from the engine-wide system language, not from a parameter. No
        /// fallback is applied here, so a system language value outside 0..2 throws
        /// IndexOutOfRangeException instead of reverting to English.
        /// </summary>
        /// <summary>
        /// An ID's name may differ from its resource name in case only (Approved, APPROVED), and a
        /// resource table holds one of the two.
        /// </summary>
        static Message()
        {
            // Static field initializers run before this body even though the PIN pad and receipt
            // arrays are declared below it, so all three arrays are filled when the loop runs.
            // Managers stored later through the setters are not touched by this loop and keep
            // whatever IgnoreCase setting their caller gave them.
            foreach (ResourceManager resource in _operatorResource.Concat(_pinpadResource).Concat(_receiptResource))
                resource.IgnoreCase = true;
        }

        /// <summary>
        /// Example: with SystemLanguage 1 and id APPROVED (5), slot 1 is the French manager and the
        /// key looked up is APPROVED. GetString returns null when the table has no entry under that
        /// key, so callers can receive null.
        /// </summary>
        public static string GetOperatorText(OperatorMessageID id)
        {
            return _operatorResource[(int)PTxCoreProperties.SystemLanguage].GetString(id.ToString());
        }

        /// <summary>
        /// Only slot 0 is replaced, so English operator text comes from the new manager while
        /// French and Hebrew still read the built-in tables. The argument is stored as given, and
        /// storing null makes the next English operator lookup throw NullReferenceException.
        /// </summary>
        public static void SetOperatorMessageResource(ResourceManager operatorMessageResource)
        {
            _operatorResource[0] = operatorMessageResource;
        }

        /// <summary>
        /// Uses the same slot order as the operator array, but the index comes from the language
        /// argument of GetPINPadText instead of the system language.
        /// </summary>
        private static ResourceManager[] _pinpadResource = new ResourceManager[]
        {
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessagePINPad_EN", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessagePINPad_FR", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessagePINPad_HE", Assembly.GetExecutingAssembly())
        };

        /// <summary>
        /// Unlike GetOperatorText, the language comes from the caller, so the PIN pad can show a
        /// different language from the operator display.
        /// </summary>
        public static string GetPINPadText(PINPadMessageID id, PTxCore.Language language)
        {
            // Enum.IsDefined only checks that the value is a named member. A value cast from an
            // arbitrary integer such as 7 is replaced by English, but a named member whose value
            // lies outside 0..2 would still pass this check and overrun the array.
            if (!Enum.IsDefined(typeof(PTxCore.Language), language))
                language = PTxCore.Language.English;

            // The key is the name that ToString returns. For example, Declined and DECLINED share
            // value 26, so they give the same key and the same prompt.
            return _pinpadResource[(int)language].GetString(id.ToString());
        }

        public static void SetPINPadMessageResource(PTxCore.Language language, ResourceManager pinpadMessageResource)
        {
            // There is no IsDefined check here, so the language value indexes the array directly.
            // A value outside 0..2 throws IndexOutOfRangeException instead of falling back to
            // English as the getters do.
            _pinpadResource[(int)language] = pinpadMessageResource;
        }

        /// <summary>
        /// Slots are indexed by the language argument of GetReceiptText, as for the PIN pad array.
        /// </summary>
        private static ResourceManager[] _receiptResource = new ResourceManager[]
        {
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageReceipt_EN", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageReceipt_FR", Assembly.GetExecutingAssembly()),
            new ResourceManager("TELNOVO.PaymentTransactionEngine.MessageReceipt_EN", Assembly.GetExecutingAssembly())
        };

        /// <summary>
        /// Resolves a receipt label the same way GetPINPadText resolves a PIN pad prompt, with the
        /// same fallback to English for undefined language values.
        /// </summary>
        public static string GetReceiptText(ReceiptMessageID id, PTxCore.Language language)
        {
            if (!Enum.IsDefined(typeof(PTxCore.Language), language))
                language = PTxCore.Language.English;

            // Example: GetReceiptText(StatsReportHTML, English) and
            // GetReceiptText(STATISTICS_REPORT, English) look up the same key in the same table.
            return _receiptResource[(int)language].GetString(id.ToString());
        }

        public static void SetReceiptMessageResource(PTxCore.Language language, ResourceManager receiptMessageResource)
        {
            // The new manager serves every later receipt lookup for that language. If this is
            // English's slot, that includes lookups that arrive here through the English fallback
            // for undefined language values.
            _receiptResource[(int)language] = receiptMessageResource;
        }
    }
}
