/*
 * Passes read, write and string-conversion calls for VectorInfo_5_83 through to one data-layer
 * object, answering a null model or blank DATA itself without calling it.
 */
using DALFactory;
using IDAL;
using Model;

namespace BLL
{
    public class Vector_5_83
    {
        /// <summary>
        /// Created once by the factory on first use of the class and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_83 dal = DALFactory.DataAccess.CreateVector83();

        public Model.VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null)
        {
            // Set here and again by the data layer; stays empty unless the data layer sets a
            // message.
            Err = "";
            return dal.GetVector_5_83(out Err, FP);
        }

        /// <summary>
        /// A null model returns false here, before any data-layer call.
        /// </summary>
        public bool WriteToVectorInfo_5_83(Model.VectorInfo_5_83 V83, string FP = null)
        {
            if (V83 == null)
            {
                return false;
            }
            return dal.WriteToVectorInfo_5_83(V83, FP);
        }

        /// <summary>
        /// Null, empty or whitespace-only DATA such as "  " returns null before the data layer is
        /// reached; IS_TANDEM goes through unchanged.
        /// </summary>
        public VectorInfo_5_83 GetObject(string DATA,bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            return dal.GetObject(DATA,IS_TANDEM);
        }

        /// <summary>
        /// A null model gives null rather than a string.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_83 d)
        {
            if (d == null)
            {
                return null;
            }
            return dal.GetDataFromObject(d);
        }
    }
}
