/*
 * Holds one club_group_start and club_group_end pair, 6 wide each. Their total of 12 is the
 * per-entry Size that MoadonLeumiCardInfo_3_6_3 declares for its ARR_M_LEUMI array.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class MOADON_LEUMI: IComparable<MOADON_LEUMI>
	{
		[StructElement(Size = 6)]
		public int club_group_start;
		
		[StructElement(Size = 6)]
		public int club_group_end;
	public MOADON_LEUMI()
		{
			
			club_group_start=0;
			club_group_end=0;
		}
		
		public int CompareTo(MOADON_LEUMI other)
		{
			
			                                                          try {
if (this.club_group_start.CompareTo(other.club_group_start)==0 && this.club_group_end.CompareTo(other.club_group_end)==0 )
			return 0;} catch {}                              return 1;
		}
	}
}
