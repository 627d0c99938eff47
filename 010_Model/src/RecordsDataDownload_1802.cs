/*
 * Holds one entry of mostly string fields plus the int fvv_type, with Size values totalling 150,
 * and tests two entries for equality.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class RecordsDataDownload_1802 : IComparable<RecordsDataDownload_1802>
	{
		[StructElement(Size = 32)]
		public string File_Name;
		
		[StructElement(Size = 3)]
		public string manuf_id;
		
		[StructElement(Size = 10)]
		public string model;
		
		[StructElement(Size = 6)]
		public string File_version;
		
		[StructElement(Size = 12)]
		public string File_len;
		
		[StructElement(Size = 64)]
		public string FVV;
		
		[StructElement(Size = 2)]
		public int fvv_type;
		
		[StructElement(Size = 21)]
		public string Filler;
	/// <summary>
	/// Starts every string empty except Filler, which gets 21 spaces to match its Size, so a new
	/// entry never holds a null string.
	/// </summary>
	public RecordsDataDownload_1802()
		{
			
			File_Name="";
			manuf_id="";
			model="";
			File_version="";
			File_len="";
			FVV="";
			fvv_type=0;
			Filler=new string(' ',21);
		}
		
		/// <summary>
		/// Filler is left out of the check. There is no try block, so a null other or a null string
		/// on this side throws NullReferenceException.
		/// </summary>
		public int CompareTo(RecordsDataDownload_1802 other)
		{
			
			                                                          if (this.File_Name.CompareTo(other.File_Name)==0 && this.manuf_id.CompareTo(other.manuf_id)==0 && this.model.CompareTo(other.model)==0 && this.File_version.CompareTo(other.File_version)==0 && this.File_len.CompareTo(other.File_len)==0 && this.FVV .CompareTo(other.FVV )==0 && this.fvv_type.CompareTo(other.fvv_type)==0 )
			return 0;                               return 1;
		}
	}
}
