/*
 * Describes a record with a header, a date and up to 400 RepetitionIsra entries, whose count the
 * StructElement attribute links by name to no_entries. Each entry holds a card type, three small
 * integer fields and a filler string. Both CompareTo methods test every field for equality and
 * return only 0 or 1. The array check is handed to Serializer.Ch_Obj.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class TkefimIsraInfo_6_1 : IComparable<TkefimIsraInfo_6_1>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 8)]
		public DateTime tkefim_isra_date;
		[StructElement(Size = 3)]
		public int no_entries;
		[StructElement(Size = 1)]
		public String filler;
		[StructElement(MaxOccurs = 400, FieldSise = "no_entries")]
		public RepetitionIsra[] repetition;
		/// <summary>
		/// Any thrown exception, for example from a null header or filler on this instance, is
		/// caught and counts as not equal.
		/// </summary>
		public int CompareTo(TkefimIsraInfo_6_1 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && this.tkefim_isra_date.CompareTo(other.tkefim_isra_date) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 &&  Serializer.Ch_Obj<RepetitionIsra>(this.repetition, other.repetition)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		/// <summary>
		/// Only header, date and filler are set; no_entries stays 0 and repetition stays null until
		/// filled.
		/// </summary>
		public TkefimIsraInfo_6_1()
		{
			header = new HeaderInfo();
			tkefim_isra_date = DateTime.MinValue;
			filler = String.Empty;
		}
		
		/// <summary>
		/// Repeats the attribute's MaxOccurs of 400 as a value code can read at runtime; changing
		/// one does not change the other.
		/// </summary>
		public static readonly int MaxOccurs = 400;
		
	}
	[StructElement()]
	public class RepetitionIsra : IComparable<RepetitionIsra>
	{
		[StructElement(Size = 3)]
		public int card_type;
		[StructElement(Size = 1)]
		public int not_open_for_trans;
		[StructElement(Size = 1)]
		public int m_payment_auth;
		[StructElement(Size = 1)]
		public int mragil_auth;
		[StructElement(Size = 3)]
		public string filler;
		/// <summary>
		/// An empty filler keeps CompareTo from throwing on a fresh entry.
		/// </summary>
		public RepetitionIsra()
		{
			filler = String.Empty;
		}
		public int CompareTo(RepetitionIsra other)
		{
			try
			{
				if (this.card_type.CompareTo(other.card_type) == 0
				 && this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0
				 && this.m_payment_auth.CompareTo(other.m_payment_auth) == 0
				 && this.mragil_auth.CompareTo(other.mragil_auth) == 0
				 && this.filler.CompareTo(other.filler) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
	}
	
}
