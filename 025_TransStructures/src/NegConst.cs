/*
 * Full and small NEG file names; the small one appears in AppCode.
 */
namespace TransStructures
{
    public class NegConst
    {
        public const string FinalFileName = "NEG";
        public const string SmallFileName = "NEGMIN";
    }
}
