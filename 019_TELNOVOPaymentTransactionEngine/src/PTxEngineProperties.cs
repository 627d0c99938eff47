using System.Collections.Generic;
using static TELNOVO.PaymentTransactionEngine.PTxCore;

namespace TELNOVO.PaymentTransactionEngine
{
    public class PTxEngineProperties
    {
        /// <summary>
        /// Void types whose card data must be keyed in; a type absent here, such as Sale, gets
        /// false from TxnTypeListForceManualEntry.
        /// </summary>
        private static List<TxnType> _txnTypeListForceManualEntry = new List<TxnType>
        {
            TxnType.VoidCapture,
            TxnType.VoidRefund,
            TxnType.VoidPreAuth
        };

        private static List<TxnType> _txnTypeListPromptForTipEntry = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.Capture
        };

        private static List<TxnType> _txnTypeListPromptForApprovalCode = new List<TxnType>
        {
            TxnType.Capture,
            TxnType.Refund,
            TxnType.VoidPreAuth
        };

        /// <summary>
        /// Holds the same six types as the CVV list below, but the two are separate lists, so
        /// editing one leaves the other unchanged.
        /// </summary>
        private static List<TxnType> _txnTypeListPromptForAvs = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.PreAuth,
            TxnType.AccountVerification,
            TxnType.IncrementalAuth,
            TxnType.VoidCapture,
            TxnType.Tokenize
        };

        private static List<TxnType> _txnTypeListPromptForCvv = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.PreAuth,
            TxnType.AccountVerification,
            TxnType.IncrementalAuth,
            TxnType.VoidCapture,
            TxnType.Tokenize
        };

        private static List<TxnType> _txnTypeListServiceCodeChecks = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.PreAuth,
            TxnType.IncrementalAuth
        };

        /// <summary>
        /// Covers ten types; AccountVerification, Tokenize, VoidCapture and VoidRefund are not
        /// among them, so TxnTypeListRequireSignature returns false for those.
        /// </summary>
        private static List<TxnType> _txnTypeListRequireSignature = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.Completion,
            TxnType.ForceSale,
            TxnType.ForceRefund,
            TxnType.PreAuth,
            TxnType.Capture,
            TxnType.Refund,
            TxnType.CompletionRefund,
            TxnType.IncrementalAuth,
            TxnType.VoidPreAuth
        };

        /// <summary>
        /// Differs from the signature list: ForceSale and ForceRefund are left out, while
        /// VoidCapture and VoidRefund are included.
        /// </summary>
        private static List<TxnType> _txnTypeListStoreInDatabase = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.Completion,
            TxnType.PreAuth,
            TxnType.Capture,
            TxnType.Refund,
            TxnType.VoidCapture,
            TxnType.CompletionRefund,
            TxnType.IncrementalAuth,
            TxnType.VoidPreAuth,
            TxnType.VoidRefund
        };

        private static List<TxnType> _txnTypeListMerchantStandin = new List<TxnType>
        {
            TxnType.Sale,
            TxnType.VoidRefund,
            TxnType.VoidCapture
        };

        /// <summary>
        /// Instance defaults: card re-entry on voids, the pre-auth merchant copy and immediate SAF
        /// sending start true, while the return-token prompt starts false as a plain bool default.
        /// </summary>
        private bool _cardReentryOnVoids = true;

        private bool _printPreAuthMerchantCopy = true;
        private bool _promptTxnTokenForReturnTxn;

        private bool _sendSAFsImmediately = true;

        public bool SendSAFsImmediately
        {
            get { return _sendSAFsImmediately; }
            set { _sendSAFsImmediately = value; }
        }

        public bool CardReentryOnVoids
        {
            get { return _cardReentryOnVoids; }
            set { _cardReentryOnVoids = value; }
        }

        public bool PrintPreAuthMerchantCopy
        {
            get { return _printPreAuthMerchantCopy; }
            set { _printPreAuthMerchantCopy = value; }
        }

        public bool PromptTxnTokenForReturnTxn
        {
            get { return _promptTxnTokenForReturnTxn; }
            set { _promptTxnTokenForReturnTxn = value; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create an instance; the field initializers
        /// supply every default, which is why the body is empty.
        /// </summary>
        internal PTxEngineProperties()
        {
            // Intentionally Empty
        }

        internal bool TxnTypeListForceManualEntry(TxnType txnType)
        {
            return _txnTypeListForceManualEntry.Contains(txnType);
        }

        /// <summary>
        /// Each lookup is a linear List.Contains over a short list; for example,
        /// TxnTypeListPromptForTipEntry(TxnType.Sale) is true and
        /// TxnTypeListPromptForTipEntry(TxnType.Refund) is false.
        /// </summary>
        internal bool TxnTypeListPromptForTipEntry(TxnType txnType)
        {
            return _txnTypeListPromptForTipEntry.Contains(txnType);
        }

        internal bool TxnTypeListPromptForApprovalCode(TxnType txnType)
        {
            return _txnTypeListPromptForApprovalCode.Contains(txnType);
        }

        internal bool TxnTypeListPromptForAvs(TxnType txnType)
        {
            return _txnTypeListPromptForAvs.Contains(txnType);
        }

        internal bool TxnTypeListPromptForCvv(TxnType txnType)
        {
            return _txnTypeListPromptForCvv.Contains(txnType);
        }

        internal bool TxnTypeListServiceCodeChecks(TxnType txnType)
        {
            return _txnTypeListServiceCodeChecks.Contains(txnType);
        }

        internal bool TxnTypeListRequireSignature(TxnType txnType)
        {
            return _txnTypeListRequireSignature.Contains(txnType);
        }

        internal bool TxnTypeListStoreInDatabase(TxnType txnType)
        {
            return _txnTypeListStoreInDatabase.Contains(txnType);
        }


        /// <summary>
        /// True for Sale, VoidRefund and VoidCapture only.
        /// </summary>
        internal bool TxnTypeListMerchantStandin(TxnType txnType)
        {
            return _txnTypeListMerchantStandin.Contains(txnType);
        }
    }
}
