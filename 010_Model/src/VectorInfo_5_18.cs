/*
 * Models a header, a count and up to 120 plain strings, each given Size 16 by its StructElement
 * attribute, with the count tied by name to no_entries. CompareTo returns 0 only when header,
 * filler, count and the string array, checked through Serializer.compare, all match, and 1
 * otherwise.
 */
using System;

using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class VectorInfo_5_18 : IComparable<VectorInfo_5_18>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public string filler;
		[StructElement(MaxOccurs = 120, FieldSise = "no_entries", Size = 16)]
		public string[] repetitions;
		public int CompareTo(VectorInfo_5_18 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && Serializer.compare<string>(this.repetitions, other.repetitions)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public VectorInfo_5_18()
		{
			filler = String.Empty;
		}
		
		public static readonly int MaxOccurs = 120;
	}
	
}
