/*
 * Defines the contract between the engine and a host driver. It covers the lifecycle (Open, Close,
 * Dispose) and host operations that report success as a bool. It also has checks of whether a
 * transaction type is allowed for each entry method, and events for logging, tracing, printing and
 * asking the POS whether to send or retry.
 */
using System;
using System.Collections.Generic;

namespace TELNOVO.PaymentTransactionEngine.HostDrivers
{
    /// <summary>
    /// What the engine asks of a host driver. The drivers are separate libraries that this
    /// program does not hold; HostObject loads them by name.
    /// </summary>
    public interface IHost : IDisposable
    {
        event EventHandler<EventLogArgs> HostEventLog;
        event EventHandler<TraceEventArgs> HostTraceEvent;
        event EventHandler<PrinterEventArgs> PrinterEvent;
        /// <summary>
        /// A handler answers by setting AllowTxn, which starts true, so a handler that leaves it
        /// alone allows the transaction.
        /// </summary>
        event EventHandler<HostDriverCallbackEventArgs> HostDriverCallbackEvent;

        bool IsOpen { get; }
        void Open();
        void Close();

        bool Transaction();
        bool Reversal(PTxCore.ReversalType reversalType);
        bool Adjustment();
        bool GetOfflineApproval();
        bool ParameterDownload();
        /// <summary>
        /// The list here has the shape TxnBatch.GetBatch returns for one merchant and terminal, and
        /// GetBatch returns null when the host has no batch file.
        /// </summary>
        bool Settlement(List<TxnRecord> txnBatch);
        void PrintReceipt(PrinterBase.PrinterEventType copyType);
        void PrintSettlementReport();

        bool IsAdjustmentReqd();
        bool IsAdminTransactionTypeAllowed(PTxCore.TxnType txnType);
        bool IsEmvTransactionTypeAllowed(PTxCore.TxnType txnType, PTxCore.TxnClass txnClass, string aid);
        bool IsManualTransactionTypeAllowed(PTxCore.TxnType txnType, PTxCore.TxnClass txnClass);
        bool IsMsrTransactionTypeAllowed(PTxCore.TxnType txnType, PTxCore.TxnClass txnClass);
        bool isReversalAllowed(PTxCore.TxnType txnType, PTxCore.TxnClass txnClass);
    }
}
