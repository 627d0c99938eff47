/*
 * Models a header, a count and up to 11 RepeatVector_12 entries. Each entry is a manpik value
 * followed by a fixed run of 30 CodeAndOperationVector_12 items, each holding one operation
 * integer. The outer list's length is tied to no_entries, but the inner list uses Occurs = 30 with
 * no count field. Comparison nests three levels, and each level returns 0 only on full equality
 * and 1 otherwise.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class VectorInfo_5_12 : IComparable<VectorInfo_5_12>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public string filler;
		[StructElement(MaxOccurs = 11, FieldSise = "no_entries", Size = 92)]
		public RepeatVector_12[] repeat;
		public VectorInfo_5_12()
		{
			filler = String.Empty;
		}
		/// <summary>
		/// filler is not among the compared fields, so two instances that differ only there still
		/// return 0.
		/// </summary>
		public int CompareTo(VectorInfo_5_12 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 &&  Serializer.Ch_Obj<RepeatVector_12>(this.repeat, other.repeat)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public static readonly int MaxOccurs = 11;
	}
	[StructElement()]
	public class RepeatVector_12 : IComparable<RepeatVector_12>
	{
		[StructElement(Size = 2)]
		public int manpik;
		/// <summary>
		/// Occurs = 30 fixes the element count instead of reading it from a field.
		/// </summary>
		[StructElement(Occurs = 30, Size = 1)]
		public CodeAndOperationVector_12[] code_and_operation;
		public int CompareTo(RepeatVector_12 other)
		{
			try
			{
				if (this.manpik.CompareTo(other.manpik) == 0
				 &&  Serializer.Ch_Obj<CodeAndOperationVector_12>(this.code_and_operation, other.code_and_operation)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// code_and_operation stays null until assigned.
		/// </summary>
		public RepeatVector_12(){}
		/// <summary>
		/// Mirrors the attribute's Occurs of 30.
		/// </summary>
		public static readonly int Occurs = 30;
	}
	[StructElement()]
	public class CodeAndOperationVector_12 : IComparable<CodeAndOperationVector_12>
	{
		[StructElement(Size = 1)]
		public int operation;
		public int CompareTo(CodeAndOperationVector_12 other)
		{
			try
			{
				if (this.operation.CompareTo(other.operation) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public CodeAndOperationVector_12(){}
	}
	
}
