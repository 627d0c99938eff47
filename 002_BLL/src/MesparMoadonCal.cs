/*
 * Hands the reading, writing and string round-trip of a MesparMoadonCalInfo_3_6_4 record to one
 * shared data-access object from the factory, returning false or null early when the input is
 * null.
 */
using Model;

namespace BLL
{
    public class MesparMoadonCal
    {
        private static readonly IDAL.IMesparMoadonCal dal = DALFactory.DataAccess.CreateMesparMoadonCal();

        public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null)
        {
            Err = "";
            // Err ends up as whatever the data layer assigns to its out parameter, since that call
            // must set it.
            return dal.GetMesparMoadonCal(out Err, FP);
        }

        public bool WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null)
        {
            if (m_cal == null) return false;
            return dal.WriteToMesparMoadonCal(m_cal, FP);
        }

        public MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(MesparMoadonCalInfo_3_6_4 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
