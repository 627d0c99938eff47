/*
 * Models a vector made of a header, an entry count, a filler string and up to eight
 * ManpikDefs_5_44 entries. Each entry pairs a manpik code with 38 card-name strings. Both classes
 * test for equality only, returning 0 when every compared part matches and 1 on any difference or
 * exception. Array comparisons are handed to Serializer helpers.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_44: IComparable<VectorInfo_5_44>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// The attribute links this array to no_entries by name and caps it at 8. The static
        /// MaxOccur below repeats that 8, so a change to one needs the same change to the other.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 8, FieldSise = "no_entries")]
        public ManpikDefs_5_44[] manpik_defs;
        public static readonly int MaxOccur = 8;

        public int CompareTo(VectorInfo_5_44 other)
        {
            try // if type is different
            {
                // Entry arrays go through Serializer.Ch_Obj, and any non-zero result from it
                // counts as a difference.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || filler.CompareTo(other.filler) != 0
                    || Serializer.Ch_Obj<ManpikDefs_5_44>(manpik_defs, other.manpik_defs) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_44()
        {
            this.filler = String.Empty;
        }
    }


    [StructElementAttribute()]
    public class ManpikDefs_5_44: IComparable<ManpikDefs_5_44>
    {
        [StructElementAttribute(Size = 2)]
        public int manpik;

        /// <summary>
        /// Holds 38 strings, each with Size 16. The constructor does not create this array, so it
        /// stays null until a caller assigns it.
        /// </summary>
        [StructElementAttribute(Size = 16, Occurs = 38)]
        public string[] card_name;
        public static readonly int Occurs = 38;

        public int CompareTo(ManpikDefs_5_44 other)
        {
            try // if type is different
            {
                // The manpik code is checked first. The name arrays are compared with
                // Serializer.compare only when the codes match.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                    Serializer.compare<string>(this.card_name, other.card_name) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public ManpikDefs_5_44()
        {
        }
    }

}
