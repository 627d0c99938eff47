/*
 * Sends load, save and string conversion of a VectorInfo_5_34 record to one data-access object
 * that the factory creates once and all instances share.
 */
using Model;

namespace BLL
{
    public class Vector_5_34
    {
        private static readonly IDAL.IVector_5_34 dal = DALFactory.DataAccess.CreateVector34();

        public VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_34(out Err, FP);
        }

        public bool WriteToVectorInfo_5_34(VectorInfo_5_34 V34, string FP = null)
        {
            if (V34 == null) return false;
            return dal.WriteToVectorInfo_5_34(V34, FP);
        }

        public VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank text, meaning null, empty or whitespace only, gives null without reaching the
            // data layer.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_34 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
