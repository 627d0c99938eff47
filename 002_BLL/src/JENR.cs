using System.Linq;

namespace BLL
{
    /// <summary>
    /// All instances share one static dal, created once by the factory.
    /// </summary>
    public class JENR
    {
        private static readonly IDAL.IJENR dal = DALFactory.DataAccess.CreateJENRInfo();

        public ModelInsideData.JENRInfo GetJENRInfo(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetJENRInfo(out Err, FP);
        }

        /// <summary>
        /// Writes the changes to jenr information.
        /// </summary>
        /// <param name="JNI">The JENR instance.</param>
        /// <param name="Err">The error.</param>
        /// <param name="FP">The fp.</param>
        public bool WriteChangesToJENRInfo(ModelInsideData.JENRInfo JNI, out string Err, string FP = null)
        {
            // Err starts as null, not empty as in the other wrappers. It stays null when JNI is
            // null, so callers should test for both.
            Err = null;
            if (JNI == null) return false;
            // After the call, Err holds whatever the data-access layer set.
            return dal.WriteChangesToJENRInfo(JNI, out Err, FP);
        }

        /// <summary>
        /// Gets the JENR object from its string representation
        /// </summary>
        /// <param name="DATA">JENR string representation</param>
        public ModelInsideData.JENRInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank or whitespace text returns null. IS_TANDEM is handed on to the parser
            // unchanged.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        /// <summary>
        /// Gets the JENR string representation from its instance
        /// </summary>
        /// <param name="d">The JENR instance</param>
        public string GetDataFromObject(ModelInsideData.JENRInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
