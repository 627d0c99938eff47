/*
 * Acts as a thin layer over one shared data-access object for a ParamSolekManpikInfo record: it
 * loads and saves the record and converts it to and from a string, screening out null input first.
 */
using Model;

namespace BLL
{
    public class ParamSolekManpik
    {
        private static readonly IDAL.IParamSolekManpik dal = DALFactory.DataAccess.CreateParamSolekManpikInstance();

        public ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParamSolekManpik(out Err, FP);
        }

        public bool WriteChangesToParamSolekManpik(ParamSolekManpikInfo paramSolekManpik, string FP = null)
        {
            if (paramSolekManpik == null) return false;
            return dal.WriteChangesToParamSolekManpik(paramSolekManpik, FP);
        }

        public ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Whitespace-only text counts as blank here and returns null, just like null or empty
            // text.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(ParamSolekManpikInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
