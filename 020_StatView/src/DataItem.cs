/*
 * Pairs one ISO transaction, wrapped in ISO8583Addition, with its transmit time and session
 * number.
 */
using System;
using Model;
using EmvTran;
using TransModel;

namespace StatView
{
    public class DataItem
    {
        public ISO8583Addition isoTran { get; set; }

        public DateTime TransmitDT { get; set; }

        public long SessionNumber { get; set; }

        /// <summary>
        /// Reads through isoTran, so after the parameterless constructor it throws until isoTran is
        /// set.
        /// </summary>
        public clsISO objIso { get { return isoTran.isoObj; } }
        public DataItem() { }
        public DataItem(clsISO iso, DateTime DT, long sessionNum)
        {
            isoTran = new TransModel.ISO8583Addition(iso);
            TransmitDT = DT;
            SessionNumber = sessionNum;
        }
    }
}
