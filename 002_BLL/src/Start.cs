/*
 * Passes reading, writing and text conversion of a StartInfo record to a single factory-built
 * data-access object shared by every instance.
 */
namespace BLL
{
    public class Start
    {
        private static readonly IDAL.IStart dal = DALFactory.DataAccess.CreateStartInfo();

        public ModelInsideData.StartInfo GetStartInfo(out string Err, string FP = null)
        {
            // Err is not preset here; its value comes only from the data layer's out parameter.
            return dal.GetStartInfo(out Err, FP);
        }

        public bool WriteToStartInfo(ModelInsideData.StartInfo str, string FP = null)
        {
            if (str == null) return false;
            return dal.WriteToStartInfo(str, FP);
        }

        public ModelInsideData.StartInfo GetObject(string DATA)
        {
            // This GetObject takes no tandem flag, so only the text reaches the data layer.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA);
        }

        public string GetDataFromObject(ModelInsideData.StartInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
