/*
 * Holds the header that DownloadInfo_1802 embeds. Its Size values total 16 (4+1+4+4+1+2), which
 * matches the Size = 16 that DownloadInfo_1802 gives its header field, so the two should be kept
 * in step.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="עדכון קבצים אשראית EMV")]
	public class HeaderDownloadInfo :IComparable<HeaderDownloadInfo>
	{
		[StructElement(Size = 4 , AllowSpaces = false,Description="מספר מסר")]
		public int application_message_id;
		
		[StructElement(Size = 1 , AllowSpaces = false,Description="דחיסה")]
		public int compressed;
		
		[StructElement(Size = 4)]
		public int reason_code;
		
		[StructElement(Size = 4)]
		public int field_in_err;
		
		[StructElement(Size = 1)]
		public int more_data;
		
		[StructElement(Size = 2)]
		public int msg_seq;
		/// <summary>
		/// Zeroes every field, so two freshly built headers compare as equal.
		/// </summary>
		public HeaderDownloadInfo()
		{
			
			application_message_id=0;
			compressed=0;
			reason_code=0;
			field_in_err=0;
			more_data=0;
			msg_seq=0;
		}
		
		/// <summary>
		/// Returns 0 only when all six fields match and 1 otherwise. With no try block, a null
		/// other throws NullReferenceException.
		/// </summary>
		public int CompareTo(HeaderDownloadInfo other)
		{
			
			                                                          if (this.application_message_id.CompareTo(other.application_message_id)==0 && this.compressed.CompareTo(other.compressed)==0 && this.reason_code.CompareTo(other.reason_code)==0 && this.field_in_err.CompareTo(other.field_in_err)==0 && this.more_data.CompareTo(other.more_data)==0 && this.msg_seq.CompareTo(other.msg_seq)==0 )
			return 0;                               return 1;
		}
	}
}
