/*
 * Models a vector with a header, entry count and filler, followed by up to 12 Repetitions_5_93
 * records. Each record holds a manpik code, a twelve-wide name, a one-wide use_tkefim flag and
 * filler. CompareTo in both classes returns 0 only when every compared part matches and 1
 * otherwise, including after a caught exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_93 : IComparable<VectorInfo_5_93>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// Linked to no_entries and capped at 12, the value the static MaxOccurs repeats.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_5_93[] repeat;
        public static readonly int MaxOccurs = 12;

        public int CompareTo(VectorInfo_5_93 other)
        {
            try // if type is different
            {
                // The vector's filler is left out of the match. Only header, count and entries
                // count.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_5_93>(repeat, other.repeat) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_93()
        {
            this.filler = String.Empty;
        }
    }

    [StructElementAttribute()]
    public class Repetitions_5_93 : IComparable<Repetitions_5_93>
    {
        /// <summary>
        /// Sizes are 2 for manpik, 12 for manpik_name, 1 for use_tkefim and 3 for filler, 18 in
        /// all.
        /// </summary>
        [StructElementAttribute(Size = 2)]
        public int manpik;

        [StructElementAttribute(Size = 12)]
        public string manpik_name;

        [StructElementAttribute(Size = 1)]
        public int use_tkefim;

        [StructElementAttribute(Size = 3)]
        public string filler;

        public int CompareTo(Repetitions_5_93 other)
        {
            try // if type is different
            {
                // All four fields, filler included, must match. The chain stops at the first
                // difference.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                    manpik_name.CompareTo(other.manpik_name) != 0
                    || use_tkefim.CompareTo(other.use_tkefim) != 0
                    || filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public Repetitions_5_93()
        {
            // Every field gets an explicit start, so two fresh records compare as equal.
            this.manpik = 0;
            this.manpik_name = String.Empty;
            this.use_tkefim = 0;
            this.filler = String.Empty;
        }
    }
}
