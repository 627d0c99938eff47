/*
 * Holds a 16-wide header, retailer and number_of_rec, then up to 99 RecordsDataDownload_1802
 * entries whose count the attribute ties to number_of_rec. CompareTo tests all four fields for
 * equality.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class DownloadInfo_1802 : IComparable<DownloadInfo_1802>
	{
		[StructElement(Size = 16)]
		public volatile HeaderDownloadInfo header;
		
		[StructElement(Size = 10, IsNumeric=true)]
		public string retailer;
		
		[StructElement(Size = 2)]
		public int number_of_rec;
		
		[StructElement(MaxOccurs = 99, FieldSise = "number_of_rec")]
		public RecordsDataDownload_1802[] records;
		/// <summary>
		/// Repeats the attribute's MaxOccurs of 99. Attribute arguments must be constants, so this
		/// field can't be used there, and the two values must change together.
		/// </summary>
		public static readonly int MaxOccur = 99;
		
		
		public  int CompareTo(DownloadInfo_1802 other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.retailer .CompareTo(other.retailer )==0 && this.number_of_rec.CompareTo(other.number_of_rec)==0  && Serializer.Ch_Obj<RecordsDataDownload_1802>(this.records,other.records)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
