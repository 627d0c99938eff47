/*
 * Holds the header that six record classes here embed, each declaring it with Size = 12. That
 * matches the sum of the Size values below (4+1+4+1+2), so changing a width here affects all six.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="רשומת כותרת")]
	public class HeaderInfo :IComparable<HeaderInfo>
	{
		[StructElement(Size = 4 , AllowSpaces = false,Description="מספר מסר")]
		public int messageID;
		
		[StructElement(Size = 1 , AllowSpaces = false,Description="דחיסה")]
		public int compressed;
		
		[StructElement(Size = 4)]
		public int reason;
		
		[StructElement(Size = 1)]
		public int MoreData;
		
		[StructElement(Size = 2)]
		public int MsgSeq;
		public HeaderInfo()
		{
			
			messageID=0;
			compressed=0;
			reason=0;
			MoreData=0;
			MsgSeq=0;
		}
		
		/// <summary>
		/// Returns 0 only when all five fields match and 1 otherwise, so it acts as an equality
		/// test. Nothing catches a null other, which throws NullReferenceException.
		/// </summary>
		public int CompareTo(HeaderInfo other)
		{
			
			                                                          if (this.messageID.CompareTo(other.messageID)==0 && this.compressed.CompareTo(other.compressed)==0 && this.reason.CompareTo(other.reason)==0 && this.MoreData.CompareTo(other.MoreData)==0 && this.MsgSeq.CompareTo(other.MsgSeq)==0 )
			return 0;                               return 1;
		}
	}
}
