/*
 * Passes reading, writing and text conversion of a VectorInfo_5_31 record to a single static
 * data-access object from the factory, screening out null input first.
 */
using Model;

namespace BLL
{
    public class Vector_5_31
    {
        private static readonly IDAL.IVector_5_31 dal = DALFactory.DataAccess.CreateVector31();

        public VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null)
        {
            Err = "";
            // Err holds whatever the data layer assigns to its out parameter, together with the
            // returned record.
            return dal.GetVector_5_31(out Err, FP);
        }

        public bool WriteToVectorInfo_5_31(VectorInfo_5_31 V31, string FP = null)
        {
            if (V31 == null) return false;
            return dal.WriteToVectorInfo_5_31(V31, FP);
        }

        public VectorInfo_5_31 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_31 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
