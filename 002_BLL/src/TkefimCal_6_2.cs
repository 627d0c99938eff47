/*
 * Passes loading, saving and text conversion of a TkefimCalInfo_6_2 record to one factory-built
 * data-access object that every instance of the class shares.
 */
using Model;

namespace BLL
{
    public class TkefimCal_6_2
    {
        private static readonly IDAL.ITkefimCal_6_2 dal = DALFactory.DataAccess.CreateTkefimCal_6_2();

        public TkefimCalInfo_6_2 GetTkefimCal(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimCal(out Err, FP);
        }

        public bool WriteTkefimCal(TkefimCalInfo_6_2 TCI, string FP = null)
        {
            // Null input gives false at once; otherwise the data layer's result is returned as is.
            if (TCI == null) return false;
            return dal.WriteTkefimCal(TCI, FP);
        }

        public TkefimCalInfo_6_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(TkefimCalInfo_6_2 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
