/*
 * Holds a dated set of TouristParams entries, each 92 wide, behind a HeaderInfo, with num_entries
 * giving the array count. It compares two such sets for equality.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="סט פרמטרים לסולקי כרטיסי תייר")]
	public class ParammSolekCartTayarInfo :IComparable<ParammSolekCartTayarInfo>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime parm_tourist_date;
		
		[StructElement(Size = 3)]
		public int num_entries;
		
		[StructElement(Size = 1)]
		public string filler;
		
		/// <summary>
		/// The attribute sets MinOccurs = 1 and no upper bound. The static MaxOccurs of 12 below is
		/// a separate value that the attribute does not carry.
		/// </summary>
		[StructElement(MinOccurs=1, FieldSise = "num_entries" , Size = 92)]
		public TouristParams[] touristParams;
		public static readonly int MaxOccurs = 12;
		
		/// <summary>
		/// Leaves touristParams null and parm_tourist_date at its default, which equals
		/// DateTime.MinValue.
		/// </summary>
		public ParammSolekCartTayarInfo()
		{
			header = new HeaderInfo();
		
			filler =new string(' ',1);
		}
		
		public int CompareTo(ParammSolekCartTayarInfo other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.parm_tourist_date.CompareTo(other.parm_tourist_date)==0 && this.num_entries.CompareTo(other.num_entries)==0 && this.filler.CompareTo(other.filler)==0  && Serializer.Ch_Obj<TouristParams>(this.touristParams,other.touristParams)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
