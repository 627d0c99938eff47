/*
 * Forwards load, save and string round-trip of a TecrotCartPLInfo_4_1 record to one data-access
 * object that the factory creates for the class, turning null input into false or null first.
 */
using Model;

namespace BLL
{
    public class TecrotCartPL
    {
        private static readonly IDAL.ITecrotCartPL dal = DALFactory.DataAccess.CreateTecrotCartPL();

        public TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTecrotCartPL(out Err, FP);
        }

        public bool WriteToTecrotCartPL(TecrotCartPLInfo_4_1 t_cart, string FP = null)
        {
            if (t_cart == null) return false;
            return dal.WriteToTecrotCartPL(t_cart, FP);
        }

        public TecrotCartPLInfo_4_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank text here means null, empty or whitespace only, and returns null.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TecrotCartPLInfo_4_1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
