/*
 * Forwards reads, writes and text conversions of a TkefimFutureInfo_6_3 record to a single shared
 * data-access object; reads and writes also pass an N_MESER number through.
 */
using Model;

namespace BLL
{
    public class TkefimFuture_6_3
    {
        private static readonly IDAL.ITkefimFuture_6_3 dal = DALFactory.DataAccess.CreateTkefimFuture_6_3();

        /// <summary>
        /// N_MESER defaults to 0 and goes to the data layer unchanged; this class does not check
        /// it.
        /// </summary>
        public TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null, int N_MESER = 0)
        {
            Err = "";
            return dal.GetTkefimFuture(out Err, FP, N_MESER);
        }

        public bool WriteTkefimFuture(TkefimFutureInfo_6_3 TFI, string FP = null, int N_MESER = 0)
        {
            if (TFI == null) return false;
            return dal.WriteTkefimFuture(TFI, FP, N_MESER);
        }

        public TkefimFutureInfo_6_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TkefimFutureInfo_6_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
