/*
 * Models a vector with a header, entry count and filler, followed by up to 11 strings of Size 16
 * each. CompareTo returns 0 only when the header, count, filler and string array all match. It
 * returns 1 on any difference or caught exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [StructElementAttribute()]
    public class VectorInfo_5_64 : IComparable<VectorInfo_5_64>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// Unlike sibling vectors, the repeated part is a plain string array rather than a record
        /// class. It is linked to no_entries and capped at 11.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 11, FieldSise = "no_entries",Size = 16)]
        public string[] repetitions;
        public static readonly int MaxOccurs = 11;

        public int CompareTo(VectorInfo_5_64 other)
        {
            try // if type is different
            {
                // The strings are compared through Serializer.compare, and any non-zero result
                // counts as a difference.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || filler.CompareTo(other.filler) != 0
                    || Serializer.compare<string>(repetitions, other.repetitions) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_64()
        {
            this.filler = String.Empty;
        }
    }
}
