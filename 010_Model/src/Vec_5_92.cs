/*
 * Models a vector with a header, entry count and filler, followed by up to 15 Repetitions_5_92
 * records. Each record holds a brand code, a twelve-wide brand name and a ten-wide filler.
 * CompareTo in both classes returns 0 when every compared part matches and 1 on a difference or
 * caught exception.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_92 : IComparable<VectorInfo_5_92>
    {
        [StructElementAttribute(Size = 12)]
        public HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// Linked to no_entries and capped at 15, matching the static MaxOccurs.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 15, FieldSise = "no_entries")]
        public Repetitions_5_92[] repeat;
        public static readonly int MaxOccurs = 15;

        public int CompareTo(VectorInfo_5_92 other)
        {
            try // if type is different
            {
                // The vector's own filler is not compared. The records' fillers are still checked
                // inside Repetitions_5_92.CompareTo.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_5_92>(repeat, other.repeat) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_92()
        {
            this.filler = String.Empty;
        }
 
    }

    [StructElementAttribute()]
    public class Repetitions_5_92 : IComparable<Repetitions_5_92>
    {

        /// <summary>
        /// Field sizes are 2 for brand, 12 for brand_name and 10 for filler, 24 in all.
        /// </summary>
        [StructElementAttribute(Size = 2)]
        public int brand;

        [StructElementAttribute(Size = 12)]
        public string brand_name;

        [StructElementAttribute(Size = 10)]
        public string filler;

        public int CompareTo(Repetitions_5_92 other)
        {
            try // if type is different
            {
                // brand, brand_name and filler must all be equal for 0.
                if (!(brand.CompareTo(other.brand) != 0 ||
                    brand_name.CompareTo(other.brand_name) != 0
                    || filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

    public Repetitions_5_92 ()
        {
            // Both strings start non-null, so comparing two fresh records returns 0.
            this.brand=0;
            this.brand_name="";
            this.filler=String.Empty;
            }
    }

}
