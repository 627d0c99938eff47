/*
 * Forwards loading, saving and text conversion of a DynamicMishudarMasofInfo record to a single
 * static data-access object created by the factory, so all instances work through the same one.
 * Null inputs stop here.
 */
using Model;

namespace BLL
{
    public class DynamicMishudarMasof
    {
        private static readonly IDAL.IDynamicMishudarMasof dal = DALFactory.DataAccess.CreateDynamicMishudarMasofInstance();

        public DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetDynamicMishudarMasof(out Err, FP);
        }

        public bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null)
        {
            // A null record makes the write return false without touching the data layer.
            if (D_MASOF == null) return false;
            return dal.WriteChangesToMishudarMasof(D_MASOF, FP);
        }

        public DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(DynamicMishudarMasofInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
