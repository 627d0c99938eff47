/*
 * Names of the three PinPad parameter files; GetPPConst returns them in a fresh array on each
 * call, always in the same order.
 */
namespace TransStructures
{
    public class PPConst
    {
        public const string FileConfig = "Config";
        public const string FileCAKey = "CAKey";
        public const string FileBinTable = "BinTable";

        public static string[] GetPPConst()
        {
            string[] lst = new string[3];
            lst[0] = FileConfig;
            lst[1] = FileCAKey;
            lst[2] = FileBinTable;
            return lst;
        }
    }
}
