/*
 * Passes reads, writes and text conversions of a VectorInfo_5_4 record to a single static
 * data-access object that the factory builds for this class.
 */
using Model;

namespace BLL
{
    public class Vector4
    {
        private static readonly IDAL.IVector_5_4 dal = DALFactory.DataAccess.CreateVector4();

        public VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_4(out Err, FP);
        }

        public bool WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null)
        {
            // A null record returns false without any call to the data layer.
            if (V4 == null) return false;
            return dal.WriteToVector_5_4(V4, FP);
        }

        public VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo_5_4 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
