/*
 * Models a vector with a header, entry count and filler, followed by up to 180 Repetitions_83
 * records. Each record holds a manpik, brand, sp_type, From_pos and len. CompareTo in both classes
 * returns 0 only when every compared field matches, and 1 on any difference or exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    /// <summary>
    /// Unlike the other vector classes in this model, it carries no class-level
    /// StructElementAttribute and no Serializable attribute.
    /// </summary>
    public class VectorInfo_5_83 : IComparable<VectorInfo_5_83>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

            /// <summary>
            /// Linked to no_entries and capped at 180, the value that the static MaxOccurs repeats.
            /// </summary>
            [StructElementAttribute(MaxOccurs = 180, FieldSise = "no_entries")]
        public Repetitions_83[] repetitions;
        public static readonly int MaxOccurs = 180;

        public int CompareTo(VectorInfo_5_83 other)
        {
            try // if type is different
            {
                // filler is left out here, so vectors that differ only in filler count as equal.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_83>(repetitions, other.repetitions) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_83()
        {
            this.filler = String.Empty;
        }
    }

    /// <summary>
    /// Holds five integers of Size 2 each, 10 in all. With no reference fields, it needs no
    /// constructor.
    /// </summary>
    [StructElementAttribute()]
    public class Repetitions_83 : IComparable<Repetitions_83>
    {
        [StructElementAttribute(Size = 2)]
        public int manpik;

        [StructElementAttribute(Size = 2)]
        public int brand;

        [StructElementAttribute(Size = 2)]
        public int sp_type;

        [StructElementAttribute(Size = 2)]
        public int From_pos;

        [StructElementAttribute(Size = 2)]
        public int len;

        public int CompareTo(Repetitions_83 other)
        {
            try // if type is different
            {
                // All five integers must match. An exception, and so a 1, can only come from a
                // null other.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                    brand.CompareTo(other.brand) != 0 ||
                    sp_type.CompareTo(other.sp_type) != 0 ||
                    From_pos.CompareTo(other.From_pos) != 0
                    || len.CompareTo(other.len) != 0
                    
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }
    }
}
