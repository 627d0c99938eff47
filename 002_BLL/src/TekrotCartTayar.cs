/*
 * Routes every load, save and string conversion of a TekrotCartTayarInfo_4_4 record through a
 * single static data-access object built by the factory, with null checks in front.
 */
using Model;

namespace BLL
{
    public class TekrotCartTayar
    {
        private static readonly IDAL.ITekrotCartTayar dal = DALFactory.DataAccess.CreateTekrotCartTayar();

        public TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTekrotCartTayar(out Err, FP);
        }

        public bool WriteToTekrotCartTayar(TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null)
        {
            if (T_TAYAR == null) return false;
            return dal.WriteToTekrotCartTayar(T_TAYAR, FP);
        }

        public TekrotCartTayarInfo_4_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, empty or whitespace-only text returns null; anything else is handed to the
            // data layer with IS_TANDEM as given.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TekrotCartTayarInfo_4_4 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
