/*
 * Models a vector with a header, entry count and filler string, followed by up to 1200
 * Repetitions_5_80 records. Each record holds a manpik, tran_type, sp_type and an integer filler.
 * Both classes test equality through CompareTo, returning 0 only when every compared field matches
 * and 1 on a difference or exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_80 : IComparable<VectorInfo_5_80>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// The cap of 1200 is linked to no_entries, and the static MaxOccurs below repeats it.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 1200, FieldSise = "no_entries")]
        public Repetitions_5_80[] repeat;
        public static readonly int MaxOccurs = 1200;

        public int CompareTo(VectorInfo_5_80 other)
        {
            try // if type is different
            {
                // Header, count, filler and all entries must match. The entries are compared
                // through Serializer.Ch_Obj.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || filler.CompareTo(other.filler) != 0
                    || Serializer.Ch_Obj<Repetitions_5_80>(repeat, other.repeat) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_80()
        {
            this.filler = String.Empty;
        }
    }


    /// <summary>
    /// Its four fields have Size 2 each, for a total of 8. Here filler is an int rather than a
    /// string, so it defaults to 0 and needs no constructor.
    /// </summary>
    [StructElementAttribute()]
    public class Repetitions_5_80: IComparable<Repetitions_5_80>
    {
        [StructElementAttribute(Size = 2)]
        public int manpik;

        [StructElementAttribute(Size = 2)]
        public int tran_type;

        [StructElementAttribute(Size = 2)]
        public int sp_type;

        [StructElementAttribute(Size = 2)]
        public int filler;

        public int CompareTo(Repetitions_5_80 other)
        {
            try // if type is different
            {
                // All four integers must be equal for 0. Since none is a reference, an exception
                // can only come from a null other.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                    tran_type.CompareTo(other.tran_type) != 0 ||
                    sp_type.CompareTo(other.sp_type) != 0
                    || filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }
    }
}
