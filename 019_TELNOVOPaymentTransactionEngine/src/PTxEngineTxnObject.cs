/*
 * Bundles the record, config, tags, PIN pad and host driver used by one transaction. A cancel
 * event can stop the transaction, and on disposal the PIN pad is returned to its idle screen
 * before both drivers are released.
 */
using System;
using static TELNOVO.PaymentTransactionEngine.PTxCore;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    public class PTxEngineTxnObject : IDisposable
    {
        public TxnRecord TxnRecordObj;
        public PTxCoreConfig ConfigObj;
        public TagsObject TagsObj;
        public IPINPad PINPadObj;
        public IHost HostObj;

        public PTxEngineTxnObject(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            TxnRecordObj = null;
            ConfigObj = configObj;
            TagsObj = tagsObj;
        }

        /// <summary>
        /// Its signature fits an EventHandler; it writes 2 into the Cancel tag and also cancels any
        /// PIN pad wait in progress.
        /// </summary>
        public void Cancel(object sender, EventArgs e)
        {
            if (TagsObj != null) 
                TagsObj.SetIntValue(TagsObject.Element.Cancel, 2);
            if (PINPadObj != null) 
                PINPadObj.Cancel();
        }

        public void Dispose()
        {
            if (HostObj != null)
                HostObj.Dispose();

            if (PINPadObj != null)
            {
                // Only an open pad is asked to remove a card and show its welcome screen; the pad
                // is disposed either way.
                if (PINPadObj.IsOpen)
                {
                    if (PINPadObj.IsCardInserted)
                        PINPadObj.EmvRemoveCard(string.Empty);
                    PINPadObj.DisplayWelcomeScreen();
                }
                PINPadObj.Dispose();
            }
        }
    }
}
