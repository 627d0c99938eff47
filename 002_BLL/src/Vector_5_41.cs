/*
 * Routes reads, writes and text round-trips of a VectorInfo_5_41 record through a single
 * data-access object held in a static field and built by the factory.
 */
using Model;

namespace BLL
{
    public class Vector_5_41
    {
        private static readonly IDAL.IVector_5_41 dal = DALFactory.DataAccess.CreateVector41();

        public VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_41(out Err, FP);
        }

        public bool WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null)
        {
            // A null record returns false at once; any other is written by the data layer, whose
            // result is returned.
            if (V41 == null) return false;
            return dal.WriteToVectorInfo_5_41(V41, FP);
        }

        public VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_41 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
