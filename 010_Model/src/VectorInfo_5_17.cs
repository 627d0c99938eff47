/*
 * Models a header, a count and up to 600 Repetitions_5_17 entries. Each entry is a pair of prefix
 * strings of Size 8, with a start, a length and a filler. The list's Size of 20 matches an entry's
 * fields: 8 + 8 + 2 + 1 + 1. Both classes compare every field for equality and return only 0 or 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class VectorInfo_5_17 : IComparable<VectorInfo_5_17>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		[StructElement(Size = 3)]
		public int no_entries;
		/// <summary>
		/// Here filler is an int, so comparing it cannot fail on null the way string fillers can.
		/// </summary>
		[StructElement(Size = 1)]
		public int filler;
		[StructElement(MaxOccurs = 600, FieldSise = "no_entries", Size = 20)]
		public Repetitions_5_17[] repeat;
		public int CompareTo(VectorInfo_5_17 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && Serializer.Ch_Obj<Repetitions_5_17>(this.repeat, other.repeat)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public VectorInfo_5_17(){}
	}
	[StructElement()]
	public class Repetitions_5_17 : IComparable<Repetitions_5_17>
	{
		[StructElement(Size = 8)]
		public string from_prefix8;
		[StructElement(Size = 8)]
		public string to_prefix8;
		[StructElement(Size = 2)]
		public int moadon_start;
		[StructElement(Size = 1)]
		public int moadon_len;
		[StructElement(Size = 1)]
		public string filler;
		/// <summary>
		/// A null from_prefix8, to_prefix8 or filler on this entry throws, and the catch turns that
		/// into 1.
		/// </summary>
		public int CompareTo(Repetitions_5_17 other)
		{
			try
			{
				if (this.from_prefix8.CompareTo(other.from_prefix8) == 0
				 && this.to_prefix8.CompareTo(other.to_prefix8) == 0
				 && this.moadon_start.CompareTo(other.moadon_start) == 0
				 && this.moadon_len.CompareTo(other.moadon_len) == 0
				 && this.filler.CompareTo(other.filler) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// No field is initialised, so the three strings stay null and CompareTo returns 1 through
		/// the catch until they are set.
		/// </summary>
		public Repetitions_5_17(){}
	}
	
}
