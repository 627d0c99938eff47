/*
 * Models a vector with a header, entry count and vec90_upd_gen value, followed by up to 500
 * Repetitions_90 records. Each record covers a card_prefix_from to card_prefix_to pair with digit
 * count, manpik, brand, a method selector and a five-wide string. It can also hold optional
 * MethodFields1 and MethodFields2 objects. Every CompareTo returns 0 only when all compared parts
 * match and 1 otherwise, including when an exception is caught.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [Serializable]
    [StructElementAttribute()]
    public class VectorInfo_5_90 : IComparable<VectorInfo_5_90>
    {
        [StructElementAttribute(Size = 12)]
        public volatile HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        /// <summary>
        /// Takes the place that filler has in sibling vectors, and is part of the match in
        /// CompareTo.
        /// </summary>
        [StructElementAttribute(Size = 4)]
        public int vec90_upd_gen;

        /// <summary>
        /// Linked to no_entries and capped at 500, repeated by the static MaxOccurs below.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 500, FieldSise = "no_entries")]
        public Repetitions_90[] repetitions;
        public static readonly int MaxOccurs = 500;

        public int CompareTo(VectorInfo_5_90 other)
        {
            try // if type is different
            {
                // vec90_upd_gen is checked before no_entries. The order only decides where the
                // chain stops, not the result.
                if (!(header.CompareTo(other.header) != 0 ||
                    vec90_upd_gen.CompareTo(other.vec90_upd_gen) != 0 ||
                    no_entries.CompareTo(other.no_entries) != 0
                    || Serializer.Ch_Obj<Repetitions_90>(repetitions, other.repetitions) != 0
                    ))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_90()
        {}
    }

    /// <summary>
    /// Attribute sizes are 6 each for the two prefixes and 2 each for digits_number, manpik, brand
    /// and filler. card_type_method has Size 1 and method1_or_method2 has Size 5, for 26 in all.
    /// </summary>
    [StructElementAttribute()]
    public class Repetitions_90 : IComparable<Repetitions_90>
    {
        [StructElementAttribute(Size = 6)]
        public int card_prefix_from;

        [StructElementAttribute(Size = 6)]
        public int card_prefix_to;

        [StructElementAttribute(Size = 2)]
        public int digits_number;

        [StructElementAttribute(Size = 2)]
        public int manpik;

        [StructElementAttribute(Size = 2)]
        public int brand; // brand

        [StructElementAttribute(Size = 1)]
        public int card_type_method;

        [StructElementAttribute(Size = 5)]
        public string method1_or_method2;

        [StructElementAttribute(Size = 2)]
        public string filler;

        /// <summary>
        /// These two fields carry no StructElementAttribute, unlike every other field in the
        /// record.
        /// </summary>
        public MethodFields1 methodFields1;
        public MethodFields2 methodFields2;

        /// <summary>
        /// Also compares methodFields1 and methodFields2; two null sub-objects count as equal,
        /// and a null one against a set one gives 1.
        /// </summary>
        public int CompareTo(Repetitions_90 other)
        {
            // When methodFields1 is set but the other record's is null, MethodFields1.CompareTo
            // reads from null and catches the exception itself. It then returns 1, so that case is
            // also a mismatch.
            try // if type is different
            {
                // The sub-object checks sit between method1_or_method2 and filler, so all eight
                // scalar-like fields plus both optional objects must agree.
                if (!(card_prefix_from.CompareTo(other.card_prefix_from) != 0 ||
                    card_prefix_to.CompareTo(other.card_prefix_to) != 0 ||
                    digits_number.CompareTo(other.digits_number) != 0 ||
                    manpik.CompareTo(other.manpik) != 0 ||
                    brand.CompareTo(other.brand) != 0 ||
                    card_type_method.CompareTo(other.card_type_method) != 0 ||
                    method1_or_method2.CompareTo(other.method1_or_method2) != 0
                    || (methodFields1 == null ? (other.methodFields1 == null ? 0 : 1) : methodFields1.CompareTo(other.methodFields1)) != 0
                    || (methodFields2 == null ? (other.methodFields2 == null ? 0 : 1) : methodFields2.CompareTo(other.methodFields2)) != 0
                    || filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public Repetitions_90()
        {
            // Only filler is set here. methodFields1 and methodFields2 stay null unless assigned.
            this.filler = String.Empty;
        }
    }

    /// <summary>
    /// Has no constructor, so card_type and name_entry start at 0. Their sizes are 3 and 2.
    /// </summary>
    [StructElementAttribute()]
    public class MethodFields1 : IComparable<MethodFields1>
    {
        [StructElementAttribute(Size = 3)]
        public int card_type;

        [StructElementAttribute(Size = 2)]
        public int name_entry;

        public int CompareTo(MethodFields1 other)
        {
            try // if type is different
            {
                // A null other makes the field reads throw, and the catch turns that into 1.
                if (!(card_type.CompareTo(other.card_type) != 0 ||
                    name_entry.CompareTo(other.name_entry) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }
    }

    /// <summary>
    /// from_pos and to_pos have Size 2 and filler has Size 1, 5 in all.
    /// </summary>
    [StructElementAttribute()]
    public class MethodFields2 : IComparable<MethodFields2>
    {
        [StructElementAttribute(Size = 2)]
        public int from_pos;

        [StructElementAttribute(Size = 2)]
        public int to_pos;

        [StructElementAttribute(Size = 1)]
        public string filler;

        public int CompareTo(MethodFields2 other)
        {
            try // if type is different
            {
                // Both positions and filler must match. The constructor's empty filler keeps the
                // string comparison from failing on a fresh object.
                if (!(from_pos.CompareTo(other.from_pos) != 0 ||
                    to_pos.CompareTo(other.to_pos) != 0 ||
                    filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public MethodFields2()
        {
            this.filler = String.Empty;
        }
    }
}
