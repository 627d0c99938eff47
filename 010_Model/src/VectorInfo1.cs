/*
 * Models a vector of up to 400 VectDetails entries behind a header, a count and a generation
 * number. StructElement attributes carry each field's Size and the description text shown above.
 * Each VectDetails entry is a row of small integer fields, most with Size 1. VectorInfo1.CompareTo
 * checks header, generation and count and then hands both arrays to Serializer.Ch_Obj, while
 * VectDetails.CompareTo checks all eighteen of its fields. Both return 0 only when everything
 * matches and 1 otherwise.
 */
using System;

using StructSerializer;
namespace Model
{
	/// <summary>
	/// ווקטור הרשאות לכרטיסי קבוצת ישראכרט לסוגי שירות 
	/// </summary>
	[Serializable]
	[StructElement(Description = "ווקטור הרשאות לכרטיסי קבוצת ישראכרט לסוגי שירות")]
	public class VectorInfo1 : IComparable<VectorInfo1>
	{
		/// <summary>
		/// volatile keeps reads and writes of this reference from being cached or reordered across
		/// threads; it does not cover the header's own fields.
		/// </summary>
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		
		
		[StructElement(Size = 4)]
		public int no_entries;
	
		[StructElement(Size = 4)]
		public int isra_vec1_gen;
	
		/// <summary>
		/// The element count is taken by name from no_entries and capped at 400.
		/// </summary>
		[StructElement(MaxOccurs = 400, FieldSise = "no_entries", Size = 26)]
		public VectDetails[] repeat;

		public int CompareTo(VectorInfo1 other)
		{
			try
			{
				if(this.header.CompareTo(other.header) == 0
				 && this.isra_vec1_gen.CompareTo(other.isra_vec1_gen) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && Serializer.Ch_Obj<VectDetails>(this.repeat, other.repeat)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// Leaves header and repeat null, so CompareTo on such an instance throws inside the try
		/// and returns 1.
		/// </summary>
		public VectorInfo1(){}
		
		/// <summary>
		/// Mirrors the attribute's cap of 400; the two values are separate and are not linked.
		/// </summary>
		public static readonly int MaxOccurs = 400;
	}
	/// <summary>
	/// The field Size values of one entry add up to 26, the Size given to repeat above:
	/// 3+2+2+2+2+1+3 plus eleven 1s. Adding or resizing a field changes that sum.
	/// </summary>
	[StructElement()]
	public class VectDetails : IComparable<VectDetails>
	{
		
		[StructElement(Size = 3)]
		public int card_type;
		[StructElement(Size = 2)]
		public int dcode;
		[StructElement(Size = 2)]
		public int sp_type;
		[StructElement(Size = 2)]
		public int floor_no;
		[StructElement(Size = 2)]
		public int name_entry;
		[StructElement(Size = 1)]
		public int m_foreign_curr;
		[StructElement(Size = 3)]
		public int m_num_payment_auth;
		[StructElement(Size = 1)]
		public int m_phone_auth;
		[StructElement(Size = 1)]
		public int m_credit_auth;
		[StructElement(Size = 1)]
		public int m_imm_auth;
		[StructElement(Size = 1)]
		public int m_sug2_auth;
		[StructElement(Size = 1)]
		public int m_deferred_auth;
		[StructElement(Size = 1)]
		public int m_top_up_auth;
		[StructElement(Size = 1)]
		public int m_top_up_units;
		[StructElement(Size = 1)]
		public int m_stnd_ordr_auth;
		[StructElement(Size = 1)]
		public int m_no_pause_over_floor;
		[StructElement(Size = 1)]
		public int check_scode;
		[StructElement(Size = 1)]
		public int m_ipay_auth;
		public VectDetails(){}
		/// <summary>
		/// Checks the fields in a different order from their declaration. The order affects only
		/// where the &amp;&amp; chain stops, not the result.
		/// </summary>
		public int CompareTo(VectDetails other)
		{
			try
			{
				if (this.card_type.CompareTo(other.card_type) == 0
				 && this.floor_no.CompareTo(other.floor_no) == 0
				 && this.dcode.CompareTo(other.dcode) == 0
				 && this.sp_type.CompareTo(other.sp_type) == 0
				 && this.name_entry.CompareTo(other.name_entry) == 0
				 && this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0
				 && this.m_num_payment_auth.CompareTo(other.m_num_payment_auth) == 0
				 && this.m_phone_auth.CompareTo(other.m_phone_auth) == 0
				 && this.m_credit_auth.CompareTo(other.m_credit_auth) == 0
				 && this.m_imm_auth.CompareTo(other.m_imm_auth) == 0
				 && this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0
				 && this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0
				 && this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0
				 && this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0
				 && this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0
				 && this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0
				 && this.check_scode.CompareTo(other.check_scode) == 0
				 && this.m_top_up_units.CompareTo(other.m_top_up_units) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		
	}
	
}
