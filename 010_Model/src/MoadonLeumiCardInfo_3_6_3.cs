/*
 * Holds a dated list of up to 100 MOADON_LEUMI ranges behind a HeaderInfo, with No_entries giving
 * the array count, and compares two such lists.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="תחומי מועדון לכרטיסים בהנפקת חברת לאומיקארד")]
	public class MoadonLeumiCardInfo_3_6_3 :IComparable<MoadonLeumiCardInfo_3_6_3>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime moadon_leumi_date;
		
		[StructElement(Size = 3)]
		public int No_entries;
		
		[StructElement(Size = 1)]
		public string filler;
		
		[StructElement(MaxOccurs = 100, FieldSise = "No_entries" , Size = 12)]
		public MOADON_LEUMI[] ARR_M_LEUMI;
		/// <summary>
		/// Mirrors the attribute's MaxOccurs of 100 and must change with it.
		/// </summary>
		public static readonly int MaxOccurs = 100;
		
		public MoadonLeumiCardInfo_3_6_3()
		{
			header = new HeaderInfo();
			moadon_leumi_date = DateTime.MinValue;
			filler = string.Empty;
		}
		
		/// <summary>
		/// Returns 0 when header, date, count and array all match and 1 otherwise. filler is left
		/// out of the check, and any exception gives 1.
		/// </summary>
		public  int CompareTo(MoadonLeumiCardInfo_3_6_3 other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.moadon_leumi_date.CompareTo(other.moadon_leumi_date)==0 && this.No_entries.CompareTo(other.No_entries)==0  && Serializer.Ch_Obj<MOADON_LEUMI>(this.ARR_M_LEUMI,other.ARR_M_LEUMI)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
