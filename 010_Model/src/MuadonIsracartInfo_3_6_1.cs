/*
 * Holds a dated list of up to 10 M_ISRACART ranges, each 8 wide, behind a HeaderInfo, with
 * No_entries giving the array count. CompareTo compares two such lists.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="תחומי מועדון לכרטיסים בהנפקת  ישראכרט")]
	public class MuadonIsracartInfo_3_6_1 :IComparable<MuadonIsracartInfo_3_6_1>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime moadon_isra_date;
		
		[StructElement(Size = 3)]
		public int No_entries;
		
		[StructElement(Size = 1)]
		public string filler;
		
		[StructElement(MaxOccurs = 10, FieldSise = "No_entries" , Size = 8)]
		public M_ISRACART[] ARR_M_ISRACART;
		public static readonly int MaxOccurs = 10;
		
		/// <summary>
		/// Sets header, date and filler but leaves ARR_M_ISRACART null until it is filled in.
		/// </summary>
		public MuadonIsracartInfo_3_6_1()
		{
			header = new HeaderInfo();
			moadon_isra_date = DateTime.MinValue;
			filler = string.Empty;
		}
		
		/// <summary>
		/// Gives only 0 or 1, and filler is not compared.
		/// </summary>
		public  int CompareTo(MuadonIsracartInfo_3_6_1 other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.moadon_isra_date.CompareTo(other.moadon_isra_date)==0 && this.No_entries.CompareTo(other.No_entries)==0  && Serializer.Ch_Obj<M_ISRACART>(this.ARR_M_ISRACART,other.ARR_M_ISRACART)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
