/*
 * Models a header, a count and up to 200 Repetitions_5_15 entries, each a row of small integer
 * fields plus a filler of Size 1. The StructElement Size values of one entry sum to 28:
 * 3+2+2+2+2+1+3, then twelve 1s and the filler's 1. The list's length is tied by name to
 * no_entries. VectorInfo_5_15.CompareTo checks header, filler and count and then passes both
 * arrays to Serializer.Ch_Obj, while Repetitions_5_15.CompareTo checks all twenty of its fields.
 * Each returns 0 only when everything matches and 1 otherwise.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class VectorInfo_5_15 : IComparable<VectorInfo_5_15>
	{
		[StructElement(Size = 12)]
		public volatile HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public string filler;
		/// <summary>
		/// The list length is tied by name to no_entries and capped at 200; MaxOccurs below repeats
		/// that cap.
		/// </summary>
		[StructElement(MaxOccurs = 200, FieldSise = "no_entries")]
		public Repetitions_5_15[] repeat;
		/// <summary>
		/// Reads the volatile header of each side once per call. A null other, or a null header or
		/// filler on this instance, throws, is caught and gives 1.
		/// </summary>
		public int CompareTo(VectorInfo_5_15 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && Serializer.Ch_Obj<Repetitions_5_15>(this.repeat, other.repeat)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// Only filler is initialised; header stays null, so a fresh instance compares as 1 until a
		/// header is assigned.
		/// </summary>
		public VectorInfo_5_15()
		{
			filler = String.Empty;
		}
		
		public static readonly int MaxOccurs = 200;
	}
	[StructElement()]
	public class Repetitions_5_15 : IComparable<Repetitions_5_15>
	{
		[StructElement(Size = 3)]
		public int card_type;
		[StructElement(Size = 2)]
		public int brand;
		[StructElement(Size = 2)]
		public int dcode;
		[StructElement(Size = 2)]
		public int sp_type;
		[StructElement(Size = 2)]
		public int floor_no;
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
		[StructElement(Size = 1)]
		public int m_ragil_auth;
		[StructElement(Size = 1)]
		public string filler;
		/// <summary>
		/// The checks run in an order unlike the declaration order, and &amp;&amp; stops at the
		/// first mismatch. A null filler on this entry throws and is caught as 1, while a null
		/// filler on the other side simply compares as unequal.
		/// </summary>
		public int CompareTo(Repetitions_5_15 other)
		{
			try
			{
				if (this.brand.CompareTo(other.brand) == 0
				 && this.card_type.CompareTo(other.card_type) == 0
				 && this.dcode.CompareTo(other.dcode) == 0
				 && this.sp_type.CompareTo(other.sp_type) == 0
				 && this.floor_no.CompareTo(other.floor_no) == 0
				 && this.m_top_up_units.CompareTo(other.m_top_up_units) == 0
				 && this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0
				 && this.m_num_payment_auth.CompareTo(other.m_num_payment_auth) == 0
				 && this.m_phone_auth.CompareTo(other.m_phone_auth) == 0
				 && this.m_credit_auth.CompareTo(other.m_credit_auth) == 0
				 && this.m_imm_auth.CompareTo(other.m_imm_auth) == 0
				 && this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0
				 && this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0
				 && this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0
				 && this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0
				 && this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0
				 && this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0
				 && this.check_scode.CompareTo(other.check_scode) == 0
				 && this.m_ragil_auth.CompareTo(other.m_ragil_auth) == 0
				 && this.filler.CompareTo(other.filler) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// An empty filler lets a fresh entry compare without throwing.
		/// </summary>
		public Repetitions_5_15()
		{
			filler = String.Empty;
		}
	}
	
}
