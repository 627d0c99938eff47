/*
 * Delegates reading, writing and text conversion of a TecrotShitaZeroInfo_4_2 record to a single
 * shared data-access object made by the factory.
 */
using Model;

namespace BLL
{
    public class TecrotShitaZero
    {
        private static readonly IDAL.ITecrotShitaZero dal = DALFactory.DataAccess.CreateTecrotShitaZero();

        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null)
        {
            // Err is left for the data layer's out parameter to set; nothing presets it here.
            return dal.GetTecrotShitaZero(out Err, FP);
        }

        public bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null)
        {
            if (t_zero == null) return false;
            return dal.WriteToTecrotShitaZero(t_zero, FP);
        }

        public TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank text returns null before the data layer is called.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TecrotShitaZeroInfo_4_2 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
