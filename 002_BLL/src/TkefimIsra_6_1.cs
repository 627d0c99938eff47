/*
 * Wraps one static data-access object, created by the factory, for reading, writing and converting
 * a TkefimIsraInfo_6_1 record to and from a string.
 */
using Model;

namespace BLL
{
    public class TkefimIsra_6_1
    {
        private static readonly IDAL.ITkefimIsra_6_1 dal = DALFactory.DataAccess.CreateTkefimIsra_6_1();

        public TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimIsra(out Err, FP);
        }

        public bool WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null)
        {
            if (TII == null) return false;
            return dal.WriteTkefimIsra(TII, FP);
        }

        public TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Text that is null, empty or only whitespace returns null and is never passed on.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TkefimIsraInfo_6_1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
