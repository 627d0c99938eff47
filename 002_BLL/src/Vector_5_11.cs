/*
 * Routes reads, writes and text round-trips of a VectorInfo_5_11 record through a single
 * factory-built data-access object held in a static field.
 */
using Model;

namespace BLL
{
    public class Vector_5_11
    {
        private static readonly IDAL.IVector_5_11 dal = DALFactory.DataAccess.CreateVector11();

        public VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_11(out Err, FP);
        }

        public bool WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null)
        {
            if (V11 == null) return false;
            return dal.WriteToVectorInfo_5_11(V11, FP);
        }

        public VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_11 d)
        {
            // A null record converts to null; non-null records are turned into text by the data
            // layer.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
