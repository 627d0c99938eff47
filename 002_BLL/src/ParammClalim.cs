/*
 * Sends loading, saving and string conversion of a ParammClalimInfo record to a single data-access
 * object that the factory creates once for the class.
 */
using Model;

namespace BLL
{
    public class ParammClalim
    {
        private static readonly IDAL.IParammClalim dal = DALFactory.DataAccess.CreateParammClalimInstance();

        public ParammClalimInfo GetParammClalim(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParammClalim(out Err, FP);
        }

        public bool WriteParammClalim(ParammClalimInfo param, string FP = null)
        {
            if (param == null) return false;
            return dal.WriteParammClalim(param, FP);
        }

        public ParammClalimInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(ParammClalimInfo d)
        {
            // A null record converts to null rather than to text; the data layer only sees
            // non-null records.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
