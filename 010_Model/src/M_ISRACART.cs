/*
 * Holds one club_group_start and club_group_end pair, 4 wide each, matching the per-entry Size = 8
 * of the ARR_M_ISRACART array in MuadonIsracartInfo_3_6_1.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class M_ISRACART: IComparable<M_ISRACART>
	{
		[StructElement(Size = 4)]
		public int club_group_start;
		
		[StructElement(Size = 4)]
		public int club_group_end;
	/// <summary>
	/// Leaves both fields at the int default of 0.
	/// </summary>
	public M_ISRACART()
		{
			
		}
		
		public int CompareTo(M_ISRACART other)
		{
			
			                                                          try {
if (this.club_group_start.CompareTo(other.club_group_start)==0 && this.club_group_end.CompareTo(other.club_group_end)==0 )
			return 0;} catch {}                              return 1;
		}
	}
}
