namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The next step a PTxEngine step asks its caller to run.
    /// </summary>
    public enum PTxEngineStateCode
    {
        Idle = 0,
        PromptForCardEntry,
        CardEntered,
        ProcessEmv,
        HostAuthRequired,
        FinishEmv,
        MerchantStandIn,
        FinishTxn,
        HostSendChipReversal,
        HostSendAdjustment,
        Finished
    }
}
