/*
 * Models a header, a count and up to 60 strings of Size 16, with the count tied by name to
 * no_entries and the cap repeated in MaxOccurs. CompareTo returns 0 only when header, count,
 * filler and the strings, checked through Serializer.compare, all match. Any mismatch or thrown
 * exception gives 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement()]
	public class VectorInfo_5_34 : IComparable<VectorInfo_5_34>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public string filler;
		[StructElement(MaxOccurs = 60, FieldSise = "no_entries", Size = 16)]
		public string[] repetitions;
		public int CompareTo(VectorInfo_5_34 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && Serializer.compare<string>(this.repetitions, other.repetitions)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public VectorInfo_5_34()
		{
			filler = String.Empty;
		}
		
		public static readonly int MaxOccurs = 60;
	}
	
}
