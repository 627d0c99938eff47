/*
 * Models a vector with a header, entry count and filler, followed by up to 12 Repetitions_82
 * records. Each record pairs a manpik with exactly three VersionDefs_82 blocks. Each block holds a
 * version number, six value-and-length pairs and a one-wide filler. Every CompareTo returns 0 only
 * when the compared fields match and 1 on a difference or exception. The nested arrays are
 * compared through Serializer.Ch_Obj.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_82: IComparable<VectorInfo_5_82>
    {
        [StructElementAttribute(Size = 12)]
        public HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public string filler;

        /// <summary>
        /// Linked to no_entries and capped at 12, the same value as the static MaxOccurs below.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_82[] repetitions;
        public static readonly int MaxOccurs = 12;

        public int CompareTo(VectorInfo_5_82 other)
        {
            try // if type is different
            {
                // filler is not part of this comparison. Two vectors that differ only in filler
                // therefore return 0.
                if (!(header.CompareTo(other.header) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_82>(repetitions, other.repetitions) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_82()
        {
            // Only filler is set. header and repetitions keep their default values until assigned.
            this.filler = String.Empty;
        }
    }

    [StructElementAttribute()]
    public class Repetitions_82 : IComparable<Repetitions_82>
    {
        [StructElementAttribute(Size = 2)]
        public int manpik;

        /// <summary>
        /// A fixed count of 3, not linked to no_entries, so each record carries three version
        /// blocks.
        /// </summary>
        [StructElementAttribute(Occurs = 3)] 
        public VersionDefs_82[] version_defs;
        public static readonly int Occurs = 3;

        /// <summary>
        /// Has no constructor, so version_defs stays null until a caller assigns it.
        /// </summary>
        public int CompareTo(Repetitions_82 other)
        {
            try // if type is different
            {
                // The manpik is checked first, then the three version blocks through
                // Serializer.Ch_Obj.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                    Serializer.Ch_Obj<VersionDefs_82>(version_defs, other.version_defs) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }
    }

    /// <summary>
    /// version has Size 3, the twelve df_ and iss_prop_ fields have Size 2 each, and filler has
    /// Size 1, for 28 in all. Each df_ or iss_prop_ value has a matching _len field next to it.
    /// </summary>
    [StructElementAttribute()]
    public class VersionDefs_82: IComparable<VersionDefs_82>
    {
        [StructElementAttribute(Size = 3)]
        public int version;

        [StructElementAttribute(Size = 2)]
        public int df_id;

        [StructElementAttribute(Size = 2)]
        public int df_id_len;

        [StructElementAttribute(Size = 2)]
        public int df_card_name;

        [StructElementAttribute(Size = 2)]
        public int df_card_name_len;

        [StructElementAttribute(Size = 2)]
        public int df_params;

        [StructElementAttribute(Size = 2)]
        public int df_params_len;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_1;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_1_len;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_2;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_2_len;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_3;

        [StructElementAttribute(Size = 2)]
        public int iss_prop_3_len;

        [StructElementAttribute(Size = 1)]
        public string filler;

        public int CompareTo(VersionDefs_82 other)
        {
            try // if type is different
            {
                // All fourteen fields, filler included, must be equal for 0. The chain stops at
                // the first mismatch.
                if (!(version.CompareTo(other.version) != 0 ||
                    df_id.CompareTo(other.df_id) != 0 ||
                    df_id_len.CompareTo(other.df_id_len) != 0 ||
                    df_card_name.CompareTo(other.df_card_name) != 0 ||
                    df_card_name_len.CompareTo(other.df_card_name_len) != 0 ||
                    df_params.CompareTo(other.df_params) != 0 ||
                    df_params_len.CompareTo(other.df_params_len) != 0 ||
                    iss_prop_1.CompareTo(other.iss_prop_1) != 0 ||
                    iss_prop_1_len.CompareTo(other.iss_prop_1_len) != 0 ||
                    iss_prop_2.CompareTo(other.iss_prop_2) != 0 ||
                    iss_prop_2_len.CompareTo(other.iss_prop_2_len) != 0 ||
                    iss_prop_3.CompareTo(other.iss_prop_3) != 0 ||
                    iss_prop_3_len.CompareTo(other.iss_prop_3_len) != 0 ||
                    filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VersionDefs_82()
        {
            // Gives filler a non-null start for the last step of CompareTo.
            this.filler = String.Empty;
        }
    }
}
