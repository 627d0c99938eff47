/*
 * Wraps one static, factory-built data-access object for a ParammSolekCartTayarInfo record,
 * covering reading, writing and conversion between the record and its string form.
 */
using Model;

namespace BLL
{
    public class ParammSolekCartTayar
    {
        private static readonly IDAL.IParammSolekCartTayar dal = DALFactory.DataAccess.CreateParammSolekCartTayarInstance();

        /// <summary>
        /// Fills the record through the data layer's GetParammSolekCartTayar, with Err taking the
        /// data layer's out value.
        /// </summary>
        public ParammSolekCartTayarInfo GetParamSolekManpikTayar(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParammSolekCartTayar(out Err, FP);
        }

        public bool WriteChangesToParamSolekManpikTayar(ParammSolekCartTayarInfo paramTayar, string FP = null)
        {
            // Null input returns false before any write is attempted.
            if (paramTayar == null) return false;
            return dal.WriteParammSolekCartTayar(paramTayar, FP);
        }

        public ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(ParammSolekCartTayarInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
