/*
 * Builds a window that lists transactions from one or more statistics sessions. For each session
 * with a backup file, ReadSession opens that file through clsTran, reads its records one at a time
 * and keeps those that IsSelected passes. Rows from every session go into one list, which becomes
 * the grid's source. IsSelected reads its criteria from static StatViewGeneral fields, so these
 * must be set before the window is constructed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using EmvTran;
using ModelInsideData;
using TransDAL;

namespace StatView
{
    /// <summary>
    /// Lists the transactions of the given sessions, read from each session's backed-up
    /// transaction file and filtered by the search held in StatViewGeneral.
    /// </summary>
    public partial class TransactionsList : Window
    {
        /// <summary>
        /// Passes a one-element list to the list constructor, so both entry points share the same
        /// loading path.
        /// </summary>
        public TransactionsList(StatisInfo statis, StartInfo startData)
            : this(new List<StatisInfo> { statis }, startData)
        {
        }

        public TransactionsList(List<StatisInfo> statisList, StartInfo startData)
        {
            InitializeComponent();
            // Rows from all sessions collect here in session order, and the grid is bound once
            // after every session is read.
            List<DataItem> items = new List<DataItem>();
            foreach (StatisInfo statis in statisList)
            {
                ReadSession(statis, startData.RetailerNumber_s, items);
            }
            dataGrid1.ItemsSource = items;
        }

        /// <summary>
        /// A session whose backup was deleted, or that kept none, has no transactions to show.
        /// </summary>
        private static void ReadSession(StatisInfo statis, string retailerNum, List<DataItem> items)
        {
            if (string.IsNullOrEmpty(statis.BackupFileName))
            {
                return;
            }
            clsTran tran = new clsTran();
            tran.folderName = ExtOperations.ConfigApp.WorkingDirectory;
            tran.fileName = statis.BackupFileName;
            tran.retailerNum = retailerNum;
            tran.openR();
            // A failed open returns without calling closeR and adds no rows for this session; the
            // remaining sessions still load.
            if (tran.status != 0)
            {
                return;
            }
            string record = "";
            byte[] buff = null;
            clsISO iso = null;
            // Reading stops at the first nonzero result, whether that is end of file or an error,
            // and rows already added stay in the list.
            while (tran.readAndConvert(ref record, ref buff, ref iso) == 0)
            {
                if (IsSelected(iso))
                {
                    items.Add(new DataItem(iso, statis.Date, statis.SessionNumber));
                }
            }
            tran.closeR();
        }

        /// <summary>
        /// The filters of the statistics (currency, acquirer, debit/credit) and of the transaction
        /// search (PAN, amount range, UID); an empty filter passes every transaction.
        /// </summary>
        private static bool IsSelected(clsISO iso)
        {
            int solek;
            // A value that does not parse leaves solek at 0, so such a record passes only when
            // SelSolek is -1 or 0.
            int.TryParse(iso.messageSpecs_59.solek.value, out solek);
            if (StatViewGeneral.SelSolek != -1 && solek != StatViewGeneral.SelSolek)
            {
                return false;
            }
            string currency = iso.currency_49.value;
            // "-1" and "0" accept any currency, "1" accepts only shekels, "2" accepts only other
            // currencies, and any other value must match the code exactly.
            switch (StatViewGeneral.CurrencyCode)
            {
                case "-1":
                case "0":
                    break;
                case "1":
                    if (currency != StatisXml.ShekelCode) return false;
                    break;
                case "2":
                    if (currency == StatisXml.ShekelCode) return false;
                    break;
                default:
                    if (currency != StatViewGeneral.CurrencyCode) return false;
                    break;
            }
            // Debit or credit as the statistics count it.
            StatisInfo one = new StatisInfo();
            one.SetSolek(solek, currency, iso.tranType_03.value, iso.transAmount_04.value, iso.mti_00.value);
            // SetSolek classifies the record on a scratch StatisInfo: any debit count makes it a
            // debit, which needs bDebit, and otherwise it needs bCredit.
            if (one.DebitNumRecs > 0 ? !StatViewGeneral.bDebit : !StatViewGeneral.bCredit)
            {
                return false;
            }
            // The PAN match is a substring test, so a partial number selects every PAN that
            // contains it.
            if (StatViewGeneral.Pan != "" && !iso.pan_02.value.Contains(StatViewGeneral.Pan))
            {
                return false;
            }
            decimal amount = one.DebitSums + one.CreditSums;
            // Both bounds are inclusive, so an amount equal to SchumRangeMin or SchumRangeMax
            // passes.
            if ((StatViewGeneral.bFindByRangeMin && amount < StatViewGeneral.SchumRangeMin) ||
                (StatViewGeneral.bFindByRangeMax && amount > StatViewGeneral.SchumRangeMax))
            {
                return false;
            }
            // The stored UID is trimmed and then compared exactly with the search value.
            if (StatViewGeneral.UID != "" && iso.messageSpecs_59.uid.value.Trim() != StatViewGeneral.UID)
            {
                return false;
            }
            return true;
        }
    }
}
