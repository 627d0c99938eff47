/*
 * Holds a four-field header whose Size values total 10 (4+1+4+1) and tests two such headers for
 * equality.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="רשומת כותרת")]
	public class HeaderClubsInfo :IComparable<HeaderClubsInfo>
	{
		[StructElement(Size = 4 , AllowSpaces = false,Description="מספר מסר")]
		public int messageID;
		
		[StructElement(Size = 1 , AllowSpaces = false,Description="דחיסה")]
		public int compressed;
		
		[StructElement(Size = 4)]
		public int reason;
		
		[StructElement(Size = 1)]
		public int MoreData;
		public HeaderClubsInfo()
		{
			
			messageID=0;
			compressed=0;
			reason=0;
			MoreData=0;
		}
		
		/// <summary>
		/// Returns 0 when all four fields match and 1 otherwise, never a negative value. There is
		/// no try block, so a null other throws NullReferenceException to the caller.
		/// </summary>
		public int CompareTo(HeaderClubsInfo other)
		{
			
			                                                          if (this.messageID.CompareTo(other.messageID)==0 && this.compressed.CompareTo(other.compressed)==0 && this.reason.CompareTo(other.reason)==0 && this.MoreData.CompareTo(other.MoreData)==0 )
			return 0;                               return 1;
		}
	}
}
