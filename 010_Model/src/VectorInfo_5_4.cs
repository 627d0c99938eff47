/*
 * Holds up to 99 card_name strings of Size 16 behind a header and a count, with StructElement
 * linking the list's length to no_entries and carrying the description shown above. CompareTo
 * returns 0 only when header, count, filler and the names, checked through Serializer.compare, all
 * match, and 1 otherwise.
 */
using System;
using StructSerializer;
namespace Model
{
	/// <summary>
	/// שמות כרטיסים בהנפקת ישראכרט 
	/// </summary>
	[Serializable]
	[StructElement(Description = "שמות כרטיסים בהנפקת ישראכרט")]
	public class VectorInfo_5_4 : IComparable<VectorInfo_5_4>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public string filler;
		[StructElement(MaxOccurs = 99, FieldSise = "no_entries", Size = 16)]
		public string[] card_name;
		/// <summary>
		/// Sets filler to empty so CompareTo does not throw on it; card_name stays null.
		/// </summary>
		public VectorInfo_5_4()
		{
			filler = String.Empty;
		}
		public int CompareTo(VectorInfo_5_4 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && Serializer.compare<string>(this.card_name, other.card_name)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public static readonly int MaxOccurs = 99;
	}
	
}
