/*
 * Delegates loading, saving and string conversion of a VectorInfo1 record to one shared,
 * factory-built data-access object; reads and writes take a vector number.
 */
using Model;

namespace BLL
{
    public class Vector1
    {
        private static readonly IDAL.IVector1 dal = DALFactory.DataAccess.CreateVector1();

        /// <summary>
        /// The vector argument is handed to the data layer as is, with no range check in this
        /// class.
        /// </summary>
        public VectorInfo1 GetVector1(int vector, out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector1(vector, out Err, FP);
        }

        public bool WriteToVector1(VectorInfo1 V1, int vector, string FP = null)
        {
            if (V1 == null) return false;
            return dal.WriteToVector1(V1, vector, FP);
        }

        public VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(VectorInfo1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
