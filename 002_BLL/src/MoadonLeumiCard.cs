/*
 * Delegates each operation on a MoadonLeumiCardInfo_3_6_3 record (reading, writing, and converting
 * from and to text) to a static data-access object built once by the factory.
 */
using Model;

namespace BLL
{
    public class MoadonLeumiCard
    {
        private static readonly IDAL.IMoadonLeumiCard dal = DALFactory.DataAccess.CreateMoadonLeumiCard();

        public MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetMoadonLeumiCard(out Err, FP);
        }

        public bool WriteMoadonLeumiCard(MoadonLeumiCardInfo_3_6_3 m_leumi, string FP = null)
        {
            if (m_leumi == null) return false;
            return dal.WriteMoadonLeumiCard(m_leumi, FP);
        }

        public MoadonLeumiCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank text, meaning null, empty or only whitespace, gives null before the data layer
            // is reached.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(MoadonLeumiCardInfo_3_6_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
