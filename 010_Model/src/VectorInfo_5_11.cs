/*
 * Models a header followed by up to 40 service codes, each wrapped in a Repetitions_5_11 with a
 * filler of Size 1. The count lives in no_entries and a generation number in cal_vec_gen. The
 * list's Size of 4 equals an entry's field sizes, 3 + 1. Equality is checked field by field and
 * returns only 0 or 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement()]
	public class VectorInfo_5_11 : IComparable<VectorInfo_5_11>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public int cal_vec_gen;
		[StructElement(MaxOccurs = 40, FieldSise = "no_entries", Size = 4)]
		public Repetitions_5_11[] repetitions;
		public int CompareTo(VectorInfo_5_11 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.cal_vec_gen.CompareTo(other.cal_vec_gen) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 &&  Serializer.Ch_Obj<Repetitions_5_11>(this.repetitions, other.repetitions)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public VectorInfo_5_11(){}
		/// <summary>
		/// Mirrors the attribute's MaxOccurs of 40, under the name MaxOccur.
		/// </summary>
		public static readonly int MaxOccur = 40;
	}
	[StructElement()]
	public class Repetitions_5_11 : IComparable<Repetitions_5_11>
	{
		[StructElement(Size = 3)]
		public int service_code;
		[StructElement(Size = 1)]
		public string filler;
		/// <summary>
		/// An empty filler keeps CompareTo from throwing on fresh entries.
		/// </summary>
		public Repetitions_5_11()
		{
			filler = String.Empty;
		}
		public int CompareTo(Repetitions_5_11 other)
		{
			try
			{
				if (this.service_code.CompareTo(other.service_code) == 0
				 && this.filler.CompareTo(other.filler) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
	}
	
}
