/*
 * Models a vector with a header, entry count and filler, followed by up to 40 Repetitions_5_81
 * records. Each record pairs an ipay_code with a name and a filler string. CompareTo in both
 * classes returns 0 only when every compared part matches. It returns 1 on any difference or
 * caught exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_81 : IComparable<VectorInfo_5_81>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

            /// <summary>
            /// Linked to no_entries and capped at 40, the value the static MaxOccurs repeats.
            /// </summary>
            [StructElementAttribute(MaxOccurs = 40, FieldSise = "no_entries")] 
        public Repetitions_5_81[] repeat;
        public static readonly int MaxOccurs = 40;

        public int CompareTo(VectorInfo_5_81 other)
        {
            try // if type is different
            {
                // The header, count, filler and entry array must all match for 0.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || filler.CompareTo(other.filler) != 0
                    || Serializer.Ch_Obj<Repetitions_5_81>(repeat, other.repeat) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_81()
        {
            this.filler = String.Empty;
        }
    }

    /// <summary>
    /// Field sizes are 2 for ipay_code, 10 for ipay_name and 6 for filler, 18 in all.
    /// </summary>
    [StructElementAttribute()]
    public class Repetitions_5_81: IComparable<Repetitions_5_81>
    {

        [StructElementAttribute(Size = 2)]
        public int ipay_code;

        [StructElementAttribute(Size = 10)]
        public string ipay_name;

        [StructElementAttribute(Size = 6)]
        public string filler;

        public Repetitions_5_81 ()
            {
        // The constructor gives both strings a non-null start, so CompareTo does not fail on a
        // fresh record.
        ipay_code = 0;
        ipay_name = "";
        filler = String.Empty;
                }

        public int CompareTo(Repetitions_5_81 other)
        {
            try // if type is different
            {
                // ipay_name and filler are compared with string.CompareTo, so a difference in case
                // or padding counts as a mismatch.
                if (!(ipay_code.CompareTo(other.ipay_code) != 0 ||
                    ipay_name.CompareTo(other.ipay_name) != 0
                    || filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }
    }
}
