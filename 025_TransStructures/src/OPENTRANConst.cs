/*
 * File name, log name and log directory for the OpenTran step.
 */
namespace TransStructures
{
    public class OPENTRANConst
    {
        public const string FileName = "OpenTran.txt";
        public const string LogFileName = "OpenTran.log";
        public const string LogDirectoryPath = "LOGS";
    }
}
