/*
 * Named character codes that the Helper string routines compare text characters against.
 */
namespace PRUtility
{
    public enum ASCI_DATA {
        HEBREW_MIN=1487,
        HEBREW_MAX=1515,
        GERSHAIM = 34,
        EMPTY=32,
        SYMBOL_MIN =33,
        SYMBOL_MAX = 47,
        DOT=46,
        
    }
}
