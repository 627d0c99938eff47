/*
 * Holds a dated list of up to 200 MOADON_CAL ranges behind a HeaderInfo, with no_entries giving
 * the array count. CompareTo tests every field, filler included.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="מספרי מועדון לכרטיסים בהנפקת חברת כ.א.ל")]
	public class MesparMoadonCalInfo_3_6_4 :IComparable<MesparMoadonCalInfo_3_6_4>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime moadon_cal_date;
		
		[StructElement(Size = 3)]
		public int no_entries;
		
		[StructElement(Size = 1)]
		public string filler;
		
		/// <summary>
		/// The string "no_entries" matches the count field's name, so renaming that field means
		/// editing this string too.
		/// </summary>
		[StructElement(MaxOccurs = 200, FieldSise = "no_entries" , Size = 12)]
		public MOADON_CAL[] ARR_M_CAL;
		/// <summary>
		/// Mirrors the attribute's MaxOccurs of 200. Attribute arguments must be compile-time
		/// constants, so the value is written twice and both copies must change together.
		/// </summary>
		public static readonly int MaxOccurs = 200;
		
		private int _IndexPosirion;
		public int IndexPosirion
		{
			get { return _IndexPosirion; }
			set { _IndexPosirion = value; }
		}


		public MesparMoadonCalInfo_3_6_4()
		{
			header = new HeaderInfo();
			moadon_cal_date = DateTime.MinValue;
			filler = string.Empty;
		}
		
		public  int CompareTo(MesparMoadonCalInfo_3_6_4 other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.moadon_cal_date.CompareTo(other.moadon_cal_date)==0 && this.filler.CompareTo(other.filler)==0 && this.no_entries.CompareTo(other.no_entries)==0  && Serializer.Ch_Obj<MOADON_CAL>(this.ARR_M_CAL,other.ARR_M_CAL)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
