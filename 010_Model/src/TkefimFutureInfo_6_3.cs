/*
 * Holds one record made of a header, a date, a manpik value and a list of RepetitionFuture
 * entries. Its StructElement attributes give each field a Size and tie the list's length by name
 * to num_card_types, with a cap of 50. Both classes compare field by field and return only 0 for
 * equal or 1 for anything else, so they answer equality, not ordering. The outer CompareTo passes
 * both arrays to Serializer.Ch_Obj and accepts only a 0 result from it.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class TkefimFutureInfo_6_3 : IComparable<TkefimFutureInfo_6_3>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 8)]
		public DateTime tkefim_future_manpik_date;
		[StructElement(Size = 2)]
		public int manpik;
		[StructElement(Size = 3)]
		public int num_card_types;
		[StructElement(Size = 1)]
		public String filler;
		[StructElement(MaxOccurs = 50, FieldSise = "num_card_types", Size = 4)]
		public RepetitionFuture[] repetition;
		/// <summary>
		/// The &amp;&amp; chain stops at the first field that differs. Any exception, such as one
		/// from a null other or from a null header or filler on this instance, is swallowed and
		/// also yields 1.
		/// </summary>
		public int CompareTo(TkefimFutureInfo_6_3 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.filler.CompareTo(other.filler) == 0
				 && this.tkefim_future_manpik_date.CompareTo(other.tkefim_future_manpik_date) == 0
				 && this.manpik.CompareTo(other.manpik) == 0
				 && this.num_card_types.CompareTo(other.num_card_types) == 0
				 &&  Serializer.Ch_Obj<RepetitionFuture>(this.repetition, other.repetition)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public TkefimFutureInfo_6_3()
		{
			header = new HeaderInfo();
			tkefim_future_manpik_date = DateTime.MinValue;
			manpik = 0;
			filler = String.Empty;
			// num_card_types still holds its default 0 here, so this branch always runs and builds
			// one default RepetitionFuture.
			if(this.num_card_types == 0 )
			{
				repetition = new RepetitionFuture[1];
				for(int i=0;i<repetition.Length;i++)
				{
					repetition[i] = new RepetitionFuture();
				}
			}
			// Brings the count in line with the array; after the branch above the array has length
			// 1, so a new instance has num_card_types = 1.
			this.num_card_types = repetition.Length;
		}
		
	}
	/// <summary>
	/// An entry's field sizes, 3 + 1, add up to the Size of 4 given to the repetition list above.
	/// </summary>
	[StructElement()]
	public class RepetitionFuture : IComparable<RepetitionFuture>
	{
		[StructElement(Size = 3)]
		public int card_type;
		[StructElement(Size = 1)]
		public int not_open_for_trans;
		/// <summary>
		/// Returns 0 only when card_type and not_open_for_trans both match; a null other throws
		/// inside the try and returns 1.
		/// </summary>
		public int CompareTo(RepetitionFuture other)
		{
			try
			{
				if (this.card_type.CompareTo(other.card_type) == 0 && this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public RepetitionFuture()
		{
			card_type = 0;
			not_open_for_trans = 0;
		}
		
	}
	
}
