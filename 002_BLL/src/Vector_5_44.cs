/*
 * Forwards reading, writing and string conversion of a VectorInfo_5_44 record to one factory-built
 * data-access object shared across instances.
 */
using Model;

namespace BLL
{
    public class Vector_5_44
    {
        private static readonly IDAL.IVector_5_44 dal = DALFactory.DataAccess.CreateVector44();

        public VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_44(out Err, FP);
        }

        public bool WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null)
        {
            if (V44 == null) return false;
            return dal.WriteToVectorInfo_5_44(V44, FP);
        }

        public VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_44 d)
        {
            // A null record converts to null; only non-null records are handed to the data layer
            // for conversion.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
