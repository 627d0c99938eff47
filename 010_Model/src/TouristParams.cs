/*
 * Holds one parameter set that ParammSolekCartTayarInfo repeats num_entries times: mostly 1- and
 * 2-wide int flags, a few wider numbers and four string fillers. CompareTo checks every field,
 * fillers included, and returns 0 or 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[StructElement]
	public class TouristParams: IComparable<TouristParams>
	{
		[StructElement(Size = 2)]
		public int brand;
		
		[StructElement(Size = 2)]
		public int solek;
		
		[StructElement(Size = 1)]
		public int cash_auth;
		
		[StructElement(Size = 1)]
		public int cashback_auth;
		
		/// <summary>
		/// comp_retailer_num is 7 wide and still fits an int, since 9,999,999 is well below
		/// int.MaxValue.
		/// </summary>
		[StructElement(Size = 7)]
		public int comp_retailer_num;
		
		[StructElement(Size = 10)]
		public string telephon_company;
		
		[StructElement(Size = 1)]
		public int UFL;
		
		[StructElement(Size = 4)]
		public int floor_limit;
		
		[StructElement(Size = 1)]
		public int frequency;
		
		[StructElement(Size = 1)]
		public int foreign_curr;
		
		[StructElement(Size = 1)]
		public int payment_auth;
		
		[StructElement(Size = 1)]
		public int phone_auth;
		
		[StructElement(Size = 1)]
		public int debit_imm_auth;
		
		[StructElement(Size = 1)]
		public int top_up_units;
		
		/// <summary>
		/// The filler strings take part in CompareTo, so sets that differ only in padding compare
		/// as unequal.
		/// </summary>
		[StructElement(Size = 2)]
		public string filler;
		
		[StructElement(Size = 1)]
		public int no_transac_inq;
		
		[StructElement(Size = 1)]
		public int small_amount_inq;
		
		[StructElement(Size = 1)]
		public int add_on_param;
		
		[StructElement(Size = 1)]
		public int indx_pay_auth;
		
		[StructElement(Size = 1)]
		public string filler2;
		
		[StructElement(Size = 1)]
		public int refund_auth;
		
		[StructElement(Size = 1)]
		public string filler3;
		
		[StructElement(Size = 1)]
		public int floor_method;
		
		[StructElement(Size = 1)]
		public int must_cvv;
		
		[StructElement(Size = 1)]
		public int stnd_ordr_auth;
		
		[StructElement(Size = 1)]
		public int credit_auth;
		
		[StructElement(Size = 2)]
		public int credit_min_no_pay;
		
		[StructElement(Size = 2)]
		public int credit_max_no_pay;
		
		/// <summary>
		/// min_amount is the only long. An int holds at most 2,147,483,647, which has 10 digits, so
		/// a 12-digit value needs long.
		/// </summary>
		[StructElement(Size = 12)]
		public long min_amount;
		
		[StructElement(Size = 1)]
		public int no_pause_over_floor;
		
		[StructElement(Size = 1)]
		public int tip_auth;
		
		[StructElement(Size = 3)]
		public int max_no_pay;
		
		[StructElement(Size = 1)]
		public int top_up_auth;
		
		[StructElement(Size = 1)]
		public int keyed_auth;
		
		[StructElement(Size = 1)]
		public int mobile_auth;
		
		[StructElement(Size = 1)]
		public int receipt;
		
		[StructElement(Size = 4)]
		public int min_receipt_sum;
		
		[StructElement(Size = 1)]
		public int no_tran_log;
		
		[StructElement(Size = 2)]
		public int must_avs;
		
		[StructElement(Size = 4)]
		public int contactless_min_receipt_sum;
		
		/// <summary>
		/// The widths before filler4 sum to 83, and its 9 brings the total to 92. That is the Size
		/// = 92 given to each entry in ParammSolekCartTayarInfo, so keep the two in step when
		/// resizing any field here.
		/// </summary>
		[StructElement(Size = 9)]
		public string filler4;
	/// <summary>
	/// Sets only the five strings to empty, so CompareTo can call CompareTo on them. Every int and
	/// the long stay 0, so two new instances compare equal.
	/// </summary>
	public TouristParams()
		{
			telephon_company = string.Empty; filler = string.Empty; filler2 = string.Empty; filler3 = string.Empty; filler4 = string.Empty;
		}
		
		/// <summary>
		/// Returns 0 only if all 41 fields match and 1 otherwise, so it tests equality rather than
		/// ordering. A null other, or a null string on this side, raises NullReferenceException,
		/// which the catch turns into 1.
		/// </summary>
		public int CompareTo(TouristParams other)
		{
			
			                                                          try {
if (this.brand.CompareTo(other.brand)==0 && this.solek.CompareTo(other.solek)==0 && this.cash_auth.CompareTo(other.cash_auth)==0 && this.cashback_auth.CompareTo(other.cashback_auth)==0 && this.comp_retailer_num.CompareTo(other.comp_retailer_num)==0 && this.telephon_company.CompareTo(other.telephon_company)==0 && this.UFL.CompareTo(other.UFL)==0 && this.floor_limit.CompareTo(other.floor_limit)==0 && this.frequency.CompareTo(other.frequency)==0 && this.foreign_curr.CompareTo(other.foreign_curr)==0 && this.payment_auth.CompareTo(other.payment_auth)==0 && this.phone_auth.CompareTo(other.phone_auth)==0 && this.debit_imm_auth.CompareTo(other.debit_imm_auth)==0 && this.top_up_units.CompareTo(other.top_up_units)==0 && this.filler.CompareTo(other.filler)==0 && this.no_transac_inq.CompareTo(other.no_transac_inq)==0 && this.small_amount_inq.CompareTo(other.small_amount_inq)==0 && this.add_on_param.CompareTo(other.add_on_param)==0 && this.indx_pay_auth.CompareTo(other.indx_pay_auth)==0 && this.filler2.CompareTo(other.filler2)==0 && this.refund_auth.CompareTo(other.refund_auth)==0 && this.filler3.CompareTo(other.filler3)==0 && this.floor_method.CompareTo(other.floor_method)==0 && this.must_cvv.CompareTo(other.must_cvv)==0 && this.stnd_ordr_auth.CompareTo(other.stnd_ordr_auth)==0 && this.credit_auth.CompareTo(other.credit_auth)==0 && this.credit_min_no_pay.CompareTo(other.credit_min_no_pay)==0 && this.credit_max_no_pay.CompareTo(other.credit_max_no_pay)==0 && this.min_amount.CompareTo(other.min_amount)==0 && this.no_pause_over_floor.CompareTo(other.no_pause_over_floor)==0 && this.tip_auth.CompareTo(other.tip_auth)==0 && this.max_no_pay.CompareTo(other.max_no_pay)==0 && this.top_up_auth.CompareTo(other.top_up_auth)==0 && this.keyed_auth.CompareTo(other.keyed_auth)==0 && this.mobile_auth.CompareTo(other.mobile_auth)==0 && this.receipt.CompareTo(other.receipt)==0 && this.min_receipt_sum.CompareTo(other.min_receipt_sum)==0 && this.no_tran_log.CompareTo(other.no_tran_log)==0  && this.must_avs.CompareTo(other.must_avs)==0 && this.contactless_min_receipt_sum.CompareTo(other.contactless_min_receipt_sum)==0 && this.filler4.CompareTo(other.filler4)==0 )
			return 0;} catch {}                              return 1;
		}
	}
}
