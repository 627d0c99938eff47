/*
 * Delegates loading, saving and text conversion of a VectorInfo_5_64 record to a single static
 * data-access object from the factory, with null checks before each write or conversion.
 */
using Model;

namespace BLL
{
    public class Vector_5_64
    {
        private static readonly IDAL.IVector_5_64 dal = DALFactory.DataAccess.CreateVector64();

        public VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_64(out Err, FP);
        }

        public bool WriteToVectorInfo_5_64(VectorInfo_5_64 V64, string FP = null)
        {
            if (V64 == null) return false;
            return dal.WriteToVectorInfo_5_64(V64, FP);
        }

        public VectorInfo_5_64 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, empty or whitespace-only text returns null; otherwise IS_TANDEM is passed on
            // unchanged.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_64 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
