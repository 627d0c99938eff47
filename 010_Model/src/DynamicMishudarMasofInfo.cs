/*
 * Holds a record whose Size values total 46 (12 header, 8 date, 6 time and smaller fields). It
 * compares two instances field by field and joins the separate date and time fields into one
 * DateTime.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement]
	public class DynamicMishudarMasofInfo :IComparable<DynamicMishudarMasofInfo>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime date;
		
		[StructElement(Size = 6)]
		public int time;
		
		[StructElement(Size = 4,Description="מספר דור של קובץ חסומים")]
		public int BlackListGen;
		
		[StructElement(Size = 1)]
		public int start_work;
		
		[StructElement(Size = 4)]
		public int USD_rate;
		
		[StructElement(Size = 1)]
		public string download;

		[StructElement(Size = 10)]
		public string Filler;
	/// <summary>
	/// Leaves header null, so CompareTo on a fresh instance falls into its catch block and returns
	/// 1 until a header is assigned.
	/// </summary>
	public DynamicMishudarMasofInfo()
		{
			date=DateTime.MinValue;
			time=0;
			BlackListGen=0;
			start_work=0;
			USD_rate=0;
			download = "0";
			Filler = new string(' ', 10);
		}
		
		public int CompareTo(DynamicMishudarMasofInfo other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.date.CompareTo(other.date)==0 && this.time.CompareTo(other.time)==0 && this.BlackListGen.CompareTo(other.BlackListGen)==0 && this.USD_rate.CompareTo(other.USD_rate)==0 && this.start_work.CompareTo(other.start_work)==0  && this.download.CompareTo(other.download)==0 && this.Filler.CompareTo(other.Filler)==0)
			return 0;} catch {}                              return 1;
		}
		
		/// <summary>
		/// Pads time to six digits and reads them as hours, minutes and seconds. For example, 93005
		/// becomes "093005", which gives 09:30:05 on date's day. An hour above 23 makes the
		/// DateTime constructor throw.
		/// </summary>
		public DateTime GetDT()
		{
			string s = time.ToString().PadLeft(6,'0');
			return new DateTime(date.Year, date.Month, date.Day, Convert.ToInt32(s.Substring(0,2)), Convert.ToInt32(s.Substring(2,2)), Convert.ToInt32(s.Substring(4,2)));
		}
	}
}
