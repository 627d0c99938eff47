using System.Linq;

namespace BLL
{
    /// <summary>
    /// Thin wrapper over the data-access layer. The dal instance is static, so every Data object
    /// shares the one created when the class is first used.
    /// </summary>
    public class Data
    {
        private static readonly IDAL.IData dal = DALFactory.DataAccess.CreateDataInfo();

        public ModelInsideData.DataInfo GetDataInfo(out string Err, string FP = null)
        {
            // Err gets a value before the call because an out argument must be assigned, and the
            // layer below then sets its own value.
            Err = "";
            return dal.GetDataInfo(out Err, FP);
        }

        /// <summary>
        /// Writes the changes to data information.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="Err">The error.</param>
        /// <param name="FP">The fp.</param>
        public bool WriteChangesToDataInfo(ModelInsideData.DataInfo d, out string Err, string FP = null)
        {
            Err = "";
            // A null record is rejected here with false, and the data-access layer is never
            // called.
            if (d == null) return false;
            return dal.WriteChangesToDataInfo(d, out Err, FP);
        }

        /// <summary>
        /// Gets the DataInfo object from its string representation
        /// </summary>
        /// <param name="DATA">The DataInfo string representation</param>
        public ModelInsideData.DataInfo GetObject(string DATA = null)
        {
            // Null, empty or whitespace-only text gives null without parsing.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA);
        }

        /// <summary>
        /// Gets the Data as string from the object's instance
        /// </summary>
        /// <param name="d">The DataInfo instance</param>
        public string GetDataFromObject(ModelInsideData.DataInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
