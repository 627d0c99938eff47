/*
 * Passes reads, writes and string conversions of a DownloadInfo_1802 record straight to one
 * data-access object, which the factory builds once for the class and every instance shares.
 */
using Model;

namespace BLL
{
    public class Download_1802
    {
        private static readonly IDAL.IDownload_1802 dal = DALFactory.DataAccess.CreateDownload1802();

        public DownloadInfo_1802 GetDownload_1802(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetDownload_1802(out Err, FP);
        }

        public bool WriteToDownload_1802(DownloadInfo_1802 D1802, string FP = null)
        {
            if (D1802 == null) return false;
            return dal.WriteToDownload_1802(D1802, FP);
        }

        public DownloadInfo_1802 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, empty or whitespace-only text yields null without calling the data layer;
            // otherwise IS_TANDEM goes through unchanged.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(DownloadInfo_1802 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
