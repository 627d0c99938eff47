/*
 * Holds a HeaderInfo, a date and then a run of int flags, counts and string fields whose Size
 * values total 144. The constructor makes every string non-null, so a fresh instance can be
 * compared without reaching the catch block. Equality is all-or-nothing: 0 or 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable()]
	[StructElement(Description="פרמטרים כלליים ברמת מסןף")]
	public class ParammClalimInfo :IComparable<ParammClalimInfo>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		
		[StructElement(Size = 8)]
		public DateTime parm_term_date;
		
		[StructElement(Size = 4)]
		public string filler;
		
		[StructElement(Size = 10, IsNumeric=true)]
		public string pp_status;
		
		[StructElement(Size = 2)]
		public int transmit_hour;
		
		[StructElement(Size = 2)]
		public int transmit_min;
		
		[StructElement(Size = 1)]
		public int attempts;
		
		[StructElement(Size = 2)]
		public int wait;
		
		/// <summary>
		/// The telephone zone and number fields are strings marked IsNumeric, 3 and 7 wide, so each
		/// zone and number pair spans 10.
		/// </summary>
		[StructElement(Size = 3, IsNumeric=true)]
		public string telephon_zone_1;
		
		[StructElement(Size = 7, IsNumeric=true)]
		public string telephon_number_1;
		
		[StructElement(Size = 3, IsNumeric=true)]
		public string telephon_zone_2;
		
		[StructElement(Size = 7, IsNumeric=true)]
		public string telephon_number_2;
		
		[StructElement(Size = 6)]
		public int num_of_neg_records;
		
		[StructElement(Size = 1)]
		public int num_neg_not_valid;
		
		[StructElement(Size = 1)]
		public int cat_level_param;
		
		[StructElement(Size = 1)]
		public int ash_term_type;
		
		[StructElement(Size = 2)]
		public string filler1;
		
		[StructElement(Size = 1)]
		public int stop_activity_days_no_transac;
		
		[StructElement(Size = 1)]
		public int stop_activity_days_no_neg;
		
		[StructElement(Size = 1)]
		public int rav_sapak_mutav;
		
		/// <summary>
		/// terminal_name starts empty. Like every string field here, CompareTo compares it with the
		/// culture-sensitive String.CompareTo.
		/// </summary>
		[StructElement(Size = 15)]
		public string terminal_name;
		
		[StructElement(Size = 1)]
		public int need_trace;
		
		[StructElement(Size = 6)]
		public int max_contactless_amount_NIS;
		
		[StructElement(Size = 1)]
		public int download;
		
		[StructElement(Size = 2)]
		public int usage_number;
		
		[StructElement(Size = 1)]
		public int no_of_connection;
		
		[StructElement(Size = 1)]
		public int encode;
		
		[StructElement(Size = 6)]
		public int max_contactless_amount_USD;
		
		/// <summary>
		/// filler2 is the only field CompareTo skips. The constructor fills it with 36 spaces, the
		/// width its Size gives.
		/// </summary>
		[StructElement(Size = 36)]
		public string filler2;
		/// <summary>
		/// Gives header a fresh HeaderInfo and every string field a value, with only filler2
		/// padded. The ints stay 0, so two new instances compare equal.
		/// </summary>
		public ParammClalimInfo()
		{
			header = new HeaderInfo();
			parm_term_date = DateTime.MinValue;
			pp_status = string.Empty;
			telephon_zone_1 = string.Empty;
			telephon_number_1 = string.Empty;
			telephon_zone_2 = string.Empty;
			telephon_number_2 = string.Empty;
			terminal_name = string.Empty;
			filler = string.Empty;
			filler1 = string.Empty;
			filler2 = new string(' ',36);
		}
		
		/// <summary>
		/// Returns 0 only when every compared field matches and 1 otherwise. The order of checks
		/// differs from the declaration order (max_contactless_amount_USD comes before download),
		/// which changes nothing because all must match. A null other or a string field later set
		/// to null on this side throws inside the try and gives 1.
		/// </summary>
		public int CompareTo(ParammClalimInfo other)
		{
			
			                                                          try {
if (this.header.CompareTo(other.header)==0 && this.parm_term_date.CompareTo(other.parm_term_date)==0 && this.filler.CompareTo(other.filler)==0 && this.pp_status.CompareTo(other.pp_status)==0 && this.transmit_hour.CompareTo(other.transmit_hour)==0 && this.transmit_min.CompareTo(other.transmit_min)==0 && this.attempts.CompareTo(other.attempts)==0 && this.wait.CompareTo(other.wait)==0 && this.telephon_zone_1.CompareTo(other.telephon_zone_1)==0 && this.telephon_number_1.CompareTo(other.telephon_number_1)==0 && this.telephon_zone_2.CompareTo(other.telephon_zone_2)==0 && this.telephon_number_2.CompareTo(other.telephon_number_2)==0 && this.num_of_neg_records.CompareTo(other.num_of_neg_records)==0 && this.num_neg_not_valid.CompareTo(other.num_neg_not_valid)==0 && this.cat_level_param.CompareTo(other.cat_level_param)==0 && this.ash_term_type.CompareTo(other.ash_term_type)==0 && this.stop_activity_days_no_transac.CompareTo(other.stop_activity_days_no_transac)==0 && this.stop_activity_days_no_neg.CompareTo(other.stop_activity_days_no_neg)==0 && this.rav_sapak_mutav.CompareTo(other.rav_sapak_mutav)==0 && this.terminal_name.CompareTo(other.terminal_name)==0 && this.need_trace.CompareTo(other.need_trace)==0 && this.max_contactless_amount_NIS.CompareTo(other.max_contactless_amount_NIS)==0 && this.max_contactless_amount_USD.CompareTo(other.max_contactless_amount_USD)==0 && this.download.CompareTo(other.download)==0 && this.usage_number.CompareTo(other.usage_number)==0 && this.no_of_connection.CompareTo(other.no_of_connection)==0  && this.encode.CompareTo(other.encode)==0 && this.filler1.CompareTo(other.filler1)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
