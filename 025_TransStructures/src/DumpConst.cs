/*
 * Dump output file names: plain and ALL variants, each also in an o-suffixed form.
 */
namespace TransStructures
{
    public class DumpConst
    {
        public const string FileName = "DUMP.txt";
        public const string FileNameAll = "DUMPALL.txt";

        public const string FileNameNoHebRev = "DUMPo.txt";
        public const string FileNameAllNoHebRev = "DUMPALLo.txt";
    }
}
