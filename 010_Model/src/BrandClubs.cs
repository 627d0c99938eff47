/*
 * Declares a record of brand, no_entries and filler, then a club_number string array whose
 * attribute ties its count to no_entries, plus an equality test over all four.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class BrandClubs: IComparable<BrandClubs>
	{
		[StructElement(Size = 2)]
		public int brand;
		
		[StructElement(Size = 3)]
		public int no_entries;
		
		[StructElement(Size = 1)]
		public string filler;
		
		[StructElement(Size = 6 , FieldSise = "no_entries")]
		public string[] club_number;
		private int _IndexPosirion;
		public int IndexPosirion
		{
			get { return _IndexPosirion; }
			set { _IndexPosirion = value; }
		}


		public BrandClubs()
		{
		filler = string.Empty;
		}
		
		/// <summary>
		/// Returns 0 only when every field matches and 1 otherwise, never a negative value. Any
		/// exception, such as one from a null other, is caught and also gives 1.
		/// </summary>
		public int CompareTo(BrandClubs other)
		{
			
			                                                          try {
if (this.brand.CompareTo(other.brand)==0 && this.no_entries.CompareTo(other.no_entries)==0 && this.filler.CompareTo(other.filler)==0  && Serializer.compare<string>(this.club_number ,other.club_number)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
