/*
 * Models a vector whose header, entry count and general_vec_gen value are followed by up to 14
 * RepeatVector_6 entries. Each entry holds a brand and a fixed block of 30
 * CodeAndOperationVector_6 items. Every class tests equality through CompareTo, returning 0 only
 * when all fields and nested arrays match and 1 otherwise. Nesting runs from VectorInfo_5_6 down
 * to the single operation value.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    [StructElementAttribute()]
    public class VectorInfo_5_6: IComparable<VectorInfo_5_6>
    {
        [StructElementAttribute(Size = 12)]
        public HeaderInfo header;

        [StructElementAttribute(Size = 4)]
        public int no_entries;

        [StructElementAttribute(Size = 4)]
        public int general_vec_gen;

        /// <summary>
        /// The array is linked to no_entries and capped at 14, which the static MaxOccurs below
        /// repeats.
        /// </summary>
        [StructElementAttribute(MaxOccurs = 14, FieldSise = "no_entries")]
        public RepeatVector_6[] repeat;
        public static readonly int MaxOccurs = 14;

        public int CompareTo(VectorInfo_5_6 other)
        {
            try // if type is different
            {
                // Unlike most vectors in this model, this one has no filler. Its extra field,
                // general_vec_gen, is part of the match.
                if (!(header.CompareTo(other.header) != 0 ||
                    general_vec_gen.CompareTo(other.general_vec_gen) != 0 ||
                     no_entries.CompareTo(other.no_entries) != 0 ||
                    Serializer.Ch_Obj<RepeatVector_6>(repeat, other.repeat) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }

        public VectorInfo_5_6()
        { }
    }

    [StructElementAttribute()]
    public class RepeatVector_6: IComparable<RepeatVector_6>
    {
        [StructElementAttribute(Size = 2)]
        public int brand;


        /// <summary>
        /// A fixed count of 30 with Size 1 each, not linked to no_entries, so every RepeatVector_6
        /// carries the full block.
        /// </summary>
        [StructElementAttribute(Occurs = 30, Size = 1)]
        public CodeAndOperationVector_6[] code_and_operation;
        public static readonly int Occurs = 30;

        public int CompareTo(RepeatVector_6 other)
        {
            try // if type is different
            {
                // The brand is checked first, then the 30 items through Serializer.Ch_Obj.
                if (!(brand.CompareTo(other.brand) != 0 ||
                    Serializer.Ch_Obj<CodeAndOperationVector_6>(code_and_operation, other.code_and_operation) != 0))
                    return 0;
            }
            catch { };

            return 1;
        }
        public RepeatVector_6()
        {
        }
    }

    [StructElementAttribute()]
    public class CodeAndOperationVector_6: IComparable<CodeAndOperationVector_6>
    {
        [StructElementAttribute(Size = 1)]
        public int operation;

        public int CompareTo(CodeAndOperationVector_6 other)
        {
            try // if type is different
            {
                // With only one field, the test is written directly as equality rather than as a
                // negated chain.
                if (operation.CompareTo(other.operation) == 0)

                        return 0;
            }
            catch { };

            return 1;
        }

        public CodeAndOperationVector_6()
        {
            // Explicitly starts operation at 0, which is also the default for an int field.
            operation = 0;
        }
    }



 
}
