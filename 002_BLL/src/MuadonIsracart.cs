/*
 * Routes reads, writes and text conversions of a MuadonIsracartInfo_3_6_1 record through one
 * factory-built data-access object held in a static field and shared by all instances.
 */
using Model;

namespace BLL
{
    public class MuadonIsracart
    {
        private static readonly IDAL.IMuadonIsracart_3_6_1 dal = DALFactory.DataAccess.CreateMuadonIsracartInstance();

        public MuadonIsracartInfo_3_6_1 GetMuadonIsracart(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetMuadonIsracart(out Err, FP);
        }

        public bool WriteChangesToMuadonIsracart(MuadonIsracartInfo_3_6_1 data, string FP = null)
        {
            // A null record returns false here; any other goes to the data layer's
            // WriteMuadonIsracart, whose result is returned.
            if (data == null) return false;
            return dal.WriteMuadonIsracart(data, FP);
        }

        public MuadonIsracartInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }

        public string GetDataFromObject(MuadonIsracartInfo_3_6_1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
