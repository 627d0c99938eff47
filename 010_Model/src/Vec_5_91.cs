/*
 * Models a vector with a header, entry count and filler, followed by up to 12 Repetitions_5_91
 * records. Each record pairs a solek code with a twelve-wide name. Both classes test equality
 * through CompareTo, which returns 0 only when the compared fields match and 1 on a difference or
 * exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_91 : IComparable<VectorInfo_5_91>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// Linked to no_entries and capped at 12, the value repeated by the static MaxOccurs.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_5_91[] repeat;
        public static readonly int MaxOccurs = 12;

        public int CompareTo(VectorInfo_5_91 other)
        {
            try // if type is different
            {
                // filler is not compared, so only header, count and entries decide the result.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_5_91>(repeat, other.repeat) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_91()
        {
            this.filler = String.Empty;
        }
    }

    [StructElementAttribute()]
    public class Repetitions_5_91 : IComparable<Repetitions_5_91>
    {
        [StructElementAttribute(Size = 2)]
        public int solek;

        [StructElementAttribute(Size = 12)]
        public string solek_name;

        /// <summary>
        /// The code is compared first, then the name with string.CompareTo.
        /// </summary>
        public int CompareTo(Repetitions_5_91 other)
        {
            try // if type is different
            {
                if (!(solek.CompareTo(other.solek) != 0 ||
                    solek_name.CompareTo(other.solek_name) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public Repetitions_5_91()
        {
            // Both fields start at defined values, so a fresh record compares without throwing.
            this.solek = 0;
           this.solek_name=String.Empty;
        }
   }
}
