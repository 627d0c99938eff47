/*
 * Hands each operation on a TecrotShitaOneInfo_4_3 record (reading, writing and converting to or
 * from text) to a static data-access object from the factory that all instances share.
 */
using Model;

namespace BLL
{
    public class TecrotShitaOne
    {
        private static readonly IDAL.ITecrotShitaOne dal = DALFactory.DataAccess.CreateTecrotShitaOne();

        public TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTecrotShitaOne(out Err, FP);
        }

        public bool WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null)
        {
            // A null record ends the write with false and never reaches the data layer.
            if (T_ONE == null) return false;
            return dal.WriteToTecrotShitaOne(T_ONE, FP);
        }

        public TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TecrotShitaOneInfo_4_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
