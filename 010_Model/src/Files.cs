/*
 * Defines fixed-width record layouts for parameter and floor tables, tagging each field with a
 * StructElement width and, for arrays, an Occurs or MaxOccurs count. Each top-level table starts
 * with a 12-byte HeaderInfo, an 8-byte date and an entry count. It then holds an array of entry
 * records: FieldSise names the count field and MaxOccurs caps the entries, and entries may nest
 * fixed-Occurs arrays of smaller records. Every record class except SoftwareTypeInfo and Status
 * implements CompareTo as a field-by-field equality test that returns 0 when all fields match and
 * 1 otherwise, and passes arrays to Ch_Obj helpers or Serializer methods. Constructors pre-fill
 * headers, dates, fillers and fixed-size arrays so later comparisons have non-null values on the
 * calling side. SoftwareTypeInfo holds manufacturer and version identifiers that its constructor
 * builds from a constant.
 */
namespace Model
{
	using System;

	using StructSerializer;

	// Classes ----------------
	[Serializable]
	[StructElement]
	public class ParamSolekManpikInfo:IComparable<ParamSolekManpikInfo>
	   {
       /// <summary>
       /// Holds up to 14 ParmData entries behind a fixed part of 12 + 8 + 3 + 1 = 24 declared
       /// bytes. This static value and the MaxOccurs = 14 in the parmData attribute are separate
       /// literals, so changing the capacity means changing both.
       /// </summary>
       public static readonly int MaxOccurs = 14;
       [StructElement(Size=12)]
       public HeaderInfo header;  //size - 12
       [StructElement(Size = 8)]
       public DateTime parm_upd_date;  //size - 8
       /// <summary>
       /// Intended to hold how many parmData entries are in use; the parmData attribute points to
       /// it through FieldSise. The constructor leaves it at 0.
       /// </summary>
       [StructElement(Size=3)]
       public int No_entries; //size - 3
       [StructElement(Size = 1)]
       public string filler1;  
       /// <summary>
       /// The array is not created here or in the constructor, so it stays null until something
       /// assigns it. A null array makes CompareTo fail inside Ch_Obj and return 1.
       /// </summary>
       [StructElement(MaxOccurs = 14, FieldSise = "No_entries", Size=200)]
       public ParmData[] parmData; //size - 200 each
       //------------

       #region IComparable<ParamSolekManpikInfo> Members

       public int CompareTo(ParamSolekManpikInfo other)
       {
           // Gives 0 only when header, date, count, filler1 and every parmData element all match.
           // The && chain stops at the first mismatch and falls through to return 1. Any exception
           // in the chain is swallowed by the empty catch and also yields 1, for instance a null
           // filler1 on this object or a null parmData at P1.Length. The result is an equality
           // flag, not an ordering: for two different objects, a.CompareTo(b) and b.CompareTo(a)
           // both return 1.
           try
           {
               if (this.header.CompareTo(other.header) == 0
                   && this.parm_upd_date.CompareTo(other.parm_upd_date) == 0
                       && this.No_entries.CompareTo(other.No_entries) == 0
                       && this.filler1.CompareTo(other.filler1) == 0
                       && this.Ch_Obj(this.parmData, other.parmData) == 0)
                   return 0;
           }
           catch{}
           return 1;
       }
       /// <summary>
       /// Walks both arrays over their whole length, not only the first No_entries slots, so unused
       /// trailing entries also count. Example: two arrays of length 3 that differ only at index 1
       /// return 1 after two element comparisons. Arrays of lengths 3 and 2 return 1 with no
       /// element checked. A null element in P1 throws at P1[i].CompareTo, and the caller's catch
       /// turns that into 1.
       /// </summary>
       private int Ch_Obj(ParmData[] P1, ParmData[] P2)
       {
           if (P1.Length != P2.Length)
               return 1;
           for (int i = 0; i < P1.Length; i++)
           {
               if (P1[i].CompareTo(P2[i]) != 0)
                   return 1;
           }
           return 0;
       }
       /// <summary>
       /// Same loop as Ch_Obj but for Ipay_defs arrays. ParmData.CompareTo reaches it through a
       /// ParamSolekManpikInfo instance, so its access level matters to that caller.
       /// Ipay_defs.CompareTo has no try, so any exception here propagates to the caller's catch.
       /// </summary>
       public int Ch_Obj2(Ipay_defs[] P1, Ipay_defs[] P2)
       {
           if (P1.Length != P2.Length)
               return 1;
           for (int i = 0; i < P1.Length; i++)
           {
               if (P1[i].CompareTo(P2[i]) != 0)
                   return 1;
           }
           return 0;
       }
       /// <summary>
       /// Sets header, date and filler1 so the first four CompareTo tests have values on this side.
       /// No_entries stays 0 and parmData stays null.
       /// </summary>
       public ParamSolekManpikInfo()
       {
           this.header = new HeaderInfo();
           this.parm_upd_date = DateTime.MinValue;
           // One blank character, matching the Size = 1 of filler1.
           this.filler1 = new string(' ', 1);
       }
       #endregion
       }

    /// <summary>
    /// One parameter entry of flags and limits, nested in ParamSolekManpikInfo.parmData. Its two
    /// fixed-Occurs arrays are created full by the constructor: gift_list_def holds 5 × 7 = 35
    /// declared bytes and ipay_defs holds 10 × 4 = 40.
    /// </summary>
    [StructElement]
	public class ParmData : IComparable<ParmData>
	{
        [StructElement(Size = 2)]
		 public int manpik;   //size - 2
        [StructElement(Size = 2)]
		 public int brand;  //size - 2
        [StructElement(Size = 2)]
		 public int solek;  //size - 2
        [StructElement(Size = 1)]
		 public int cash_auth; //size - 1 .. i.e. cash authorisation
        [StructElement(Size = 1)]
		 public int cashback_auth; //size - 1  
        [StructElement(Size = 7)]
		 public int comp_retailer_num; //size - 7
        [StructElement(Size = 10)]
        public string telephon_company;   //size - 10
        [StructElement(Size = 1)]
        public int UFL;   //size - 1  
        [StructElement(Size = 4)]
		 public int floor_limit;  //size - 4
        [StructElement(Size = 1)]
		 public int frequency;  //size - 1
        [StructElement(Size = 1)]
		 public int foreign_curr; //size - 1 .. i.e. foreign currency
        [StructElement(Size = 1)]
		 public int payment_auth; //size - 1 .. i.e. Towards how many payments
        [StructElement(Size = 1)]
		 public int phone_auth; //size - 1
        [StructElement(Size = 1)]
		 public int debit_imm_auth; //size - 1
        [StructElement(Size = 1)]
		 public int top_up_units; //size - 1 .. i.e. Smart card
        [StructElement(Size = 2)]
		 public string filler; //size - 2  //blanks
        [StructElement(Size = 1)]
		 public int no_transac_inq; //size - 1 .. i.e. No transactions per month
        [StructElement(Size = 1)]
		 public int small_amount_inq; //size - 1
        [StructElement(Size = 1)]
		 public int add_on_param; //size - 1
        [StructElement(Size = 1)]
		 public int indx_pay_auth; //size - 1 .. i.e. Authorization for indexed payments
        [StructElement(Size = 1)]
		 public int offer_auth; //size - 1 .. i.e. "מוצרים מבצע"
        [StructElement(Size = 12)]
        public string codes_auth;   //size - 12  
        [StructElement(Size = 1)]
		 public int deferred_auth; //size - 1  //i.e. Deferred payment
        [StructElement(Size = 1)]
		 public string filler1; //size - 1   //blank
        [StructElement(Size = 1)]
		 public int ragil_auth; //size - 1  //Can be used to ask for PIN   הקלדת מספר זהות
        [StructElement(Size = 1)]
		 public int refund_auth; //size - 1 .. i.e. Enable refund
        [StructElement(Size = 1)]
		 public string filler2; //size - 1 //blank
        [StructElement(Size = 1)]
		 public int floor_method; //size - 1  .. i.e. Floor type
        /// <summary>
        /// Five strings, each declared 7 wide, for 35 bytes in all. The constructor fills every
        /// slot with an empty string rather than leaving it null.
        /// </summary>
        [StructElement(Occurs = 5, Size = 7)]
        public string[] gift_list_def;  // size total - 35
        [StructElement(Size = 1)]
		 public int sug2_auth; //size - 1 //Type of additional card
        [StructElement(Size = 1)]
		 public int must_cvv; //size - 1 //check CVV  
        [StructElement(Size = 1)]
		 public int must_tz; //size - 1 //check Tz 
        [StructElement(Size = 1)]
		 public int stnd_ordr_auth; //size - 1 //  Hok authorization
        [StructElement(Size = 1)]
		 public int credit_auth; //size - 1 //Authorization for charged payments
        [StructElement(Size = 2)]
		 public int credit_min_no_pay; //size - 2 //Minimum number payments
        [StructElement(Size = 2)]
		 public int credit_max_no_pay; //size - 2 //Maximum number payments
        /// <summary>
        /// The only long in the record, declared 12 wide, where the other numeric fields are int.
        /// </summary>
        [StructElement(Size = 12)]
        public long min_amount;  //size - 12
        [StructElement(Size = 1)]
		public int no_pause_over_floor; //size - 1  //Did not need to stop transaction with price over floor
        [StructElement(Size = 1)]
		 public int tip_auth; //size - 1 //Tip entry
        [StructElement(Size = 3)]
		 public int max_no_pay; //size - 3 //Max no. of payments to perform   
        [StructElement(Size = 1)]
		 public int top_up_auth; //size - 1  //smart top up card
        [StructElement(Size = 1)]
		 public int keyed_auth; //size - 1 //smart top up card
        [StructElement(Size = 1)]
		 public int mobile_auth; //size - 1
        [StructElement(Size = 1)]
		 public int service_code_587; //size - 1 //i.e. CVV “service code 587”
        [StructElement(Size = 1)]
		 public int receipt; //size - 1 //ONEKEY receipt
        [StructElement(Size = 4)]
		 public int min_receipt_sum; //size - 4
        [StructElement(Size = 1)]
		 public int no_tran_log; //size - 1  //Does not generate LOG in terminal
        [StructElement(Size = 2)]
		 public int must_avs; //size - 2  //Charge canceled if AVS not appropriate ... BetweenValue
        [StructElement(Size = 3)]
        public string filler3; //size - 3
        /// <summary>
        /// Ten occurrences of a 4-byte Ipay_defs (2 + 1 + 1), which gives the 40 bytes noted beside
        /// it.
        /// </summary>
        [StructElement(Occurs = 10, Size = 4)]
        public Ipay_defs[] ipay_defs;	// size - 40
        [StructElement(Size = 1)]
		 public int online_only_brand; //size - 1
        [StructElement(Size = 1)]
		 public int due_date_auth; //size - 1 //Show expiry
        [StructElement(Size = 4)]
		 public int contactless_min_receipt_sum; //size - 4  Minimum amount for receipt for contactless card
        [StructElement(Size = 9)]
        public string filler4;  //size - 9
       #region IComparable<ParmData> Members

       public int CompareTo(ParmData other)
       {
           try
           {
               // ps serves only as a way to reach Ch_Obj2 for the ipay_defs comparison further
               // down the chain. Building it also creates a new HeaderInfo on every call.
               ParamSolekManpikInfo ps = new ParamSolekManpikInfo();
                // Tests every field in declaration order and stops at the first mismatch.
                // gift_list_def goes to Serializer.compare and ipay_defs to Ch_Obj2, and each must
                // return 0 for the entries to count as equal. String fields use string.CompareTo,
                // which compares by the current culture. A null string on this side throws, and
                // the catch turns that into 1.
                if (this.manpik.CompareTo(other.manpik) == 0
                    && this.brand.CompareTo(other.brand) == 0
                    && this.solek.CompareTo(other.solek) == 0
                    && this.cash_auth.CompareTo(other.cash_auth) == 0
                    && this.cashback_auth.CompareTo(other.cashback_auth) == 0
                    && this.comp_retailer_num.CompareTo(other.comp_retailer_num) == 0
                    && this.telephon_company.CompareTo(other.telephon_company) == 0
                    && this.UFL.CompareTo(other.UFL) == 0
                    && this.floor_limit.CompareTo(other.floor_limit) == 0
                    && this.frequency.CompareTo(other.frequency) == 0
                    && this.foreign_curr.CompareTo(other.foreign_curr) == 0
                    && this.payment_auth.CompareTo(other.payment_auth) == 0
                    && this.phone_auth.CompareTo(other.phone_auth) == 0
                    && this.debit_imm_auth.CompareTo(other.debit_imm_auth) == 0
                    && this.top_up_units.CompareTo(other.top_up_units) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && this.no_transac_inq.CompareTo(other.no_transac_inq) == 0
                    && this.small_amount_inq.CompareTo(other.small_amount_inq) == 0
                    && this.add_on_param.CompareTo(other.add_on_param) == 0
                    && this.indx_pay_auth.CompareTo(other.indx_pay_auth) == 0
                    && this.offer_auth.CompareTo(other.offer_auth) == 0
                    && this.codes_auth.CompareTo(other.codes_auth) == 0
                    && this.deferred_auth.CompareTo(other.deferred_auth) == 0
                    && this.filler1.CompareTo(other.filler1) == 0
                    && this.ragil_auth.CompareTo(other.ragil_auth) == 0
                    && this.refund_auth.CompareTo(other.refund_auth) == 0
                    && this.filler2.CompareTo(other.filler2) == 0
                    && this.floor_method.CompareTo(other.floor_method) == 0
                    && Serializer.compare(this.gift_list_def, other.gift_list_def) == 0
                       && this.sug2_auth.CompareTo(other.sug2_auth) == 0
                       && this.must_cvv.CompareTo(other.must_cvv) == 0
                       && this.must_tz.CompareTo(other.must_tz) == 0
                       && this.stnd_ordr_auth.CompareTo(other.stnd_ordr_auth) == 0
                       && this.credit_auth.CompareTo(other.credit_auth) == 0
                       && this.credit_min_no_pay.CompareTo(other.credit_min_no_pay) == 0
                       && this.credit_max_no_pay.CompareTo(other.credit_max_no_pay) == 0
                       && this.min_amount.CompareTo(other.min_amount) == 0
                       && this.no_pause_over_floor.CompareTo(other.no_pause_over_floor) == 0
                       && this.tip_auth.CompareTo(other.tip_auth) == 0
                       && this.max_no_pay.CompareTo(other.max_no_pay) == 0
                       && this.top_up_auth.CompareTo(other.top_up_auth) == 0
                       && this.keyed_auth.CompareTo(other.keyed_auth) == 0
                       && this.mobile_auth.CompareTo(other.mobile_auth) == 0
                       && this.service_code_587.CompareTo(other.service_code_587) == 0
                       && this.receipt.CompareTo(other.receipt) == 0
                       && this.min_receipt_sum.CompareTo(other.min_receipt_sum) == 0
                       && this.no_tran_log.CompareTo(other.no_tran_log) == 0
                       && this.must_avs.CompareTo(other.must_avs) == 0
                       && this.filler3.CompareTo(other.filler3) == 0
                       && ps.Ch_Obj2(this.ipay_defs, other.ipay_defs) == 0
                       && this.online_only_brand.CompareTo(other.online_only_brand) == 0
                       && this.due_date_auth.CompareTo(other.due_date_auth) == 0
                       && this.contactless_min_receipt_sum.CompareTo(other.contactless_min_receipt_sum) == 0
                       && this.filler4.CompareTo(other.filler4) == 0)
                    return 0;
           }
           catch { }
           return 1;
       }

       #endregion
       /// <summary>
       /// Leaves no array slot null, so the element-wise comparisons and Ch_Obj2 find objects to
       /// call.
       /// </summary>
       public ParmData()
       {
           // telephon_company and codes_auth start empty rather than padded to their widths of 10
           // and 12. An entry built here therefore differs from one whose strings were filled with
           // spaces.
           this.telephon_company = string.Empty;
           this.codes_auth = "";
           gift_list_def = new string[5];
           for (int i = 0; i < this.gift_list_def.Length; i++)
           {
               gift_list_def[i] = string.Empty;
           }
           // Ten Ipay_defs objects, one per declared occurrence.
           this.ipay_defs = new Ipay_defs[10];
           for (int i = 0; i < this.ipay_defs.Length; i++)
           {
               this.ipay_defs[i] = new Ipay_defs();
           }
           // Fillers are padded with spaces to their declared widths of 2, 1, 1, 3 and 9.
           this.filler = new string(' ', 2);
           this.filler1 = new string(' ', 1);
           this.filler2 = new string(' ', 1);
           this.filler3 = new string(' ', 3);
           this.filler4 = new string(' ', 9);
       }
       }
	/// <summary>
	/// A 4-byte group of ipay_code (2), ipay_credit_terms (1) and moadon_check (1), matching the
	/// per-occurrence Size = 4 in ParmData.ipay_defs.
	/// </summary>
	[StructElement]
	public class Ipay_defs : IComparable<Ipay_defs>
	{
        [StructElement(Size = 2)]
        public int ipay_code;   //size - 2
        [StructElement(Size = 1)]
        public int ipay_credit_terms; // size - 1  
        [StructElement(Size = 1)]
        public int moadon_check; //size - 1

       #region IComparable<Ipay_defs> Members

       /// <summary>
       /// Has no try, unlike the other CompareTo methods here, so a null other throws
       /// NullReferenceException to the caller. When called through Ch_Obj2 from
       /// ParmData.CompareTo, that caller's catch converts it to 1.
       /// </summary>
       public int CompareTo(Ipay_defs other)
       {
           if (this.ipay_code.CompareTo(other.ipay_code) == 0
               && this.ipay_credit_terms.CompareTo(other.ipay_credit_terms) == 0
               && this.moadon_check.CompareTo(other.moadon_check) == 0)
               return 0;
           return 1;
       }
       #endregion
       }
	/// <summary>
	/// Holds identifiers with declared widths of 3 + 6 + 2 + 2 + 7 + 8 + 6 = 34. It has no
	/// CompareTo.
	/// </summary>
	[Serializable]
	public class SoftwareTypeInfo
	{
		/// <summary>
		/// isWS selects the three-character ManufID, "WEB" when true and "ABS" otherwise. Both fill
		/// the Size = 3 exactly.
		/// </summary>
		public SoftwareTypeInfo(bool isWS = false)
		{
            if (!isWS)
                this.ManufID = "ABS";
            else
                this.ManufID = "WEB";
			// Removes the dots from the constant and parses the rest. "16.14" becomes "1614",
			// giving ManufUse 1614, which is four digits within the 6-wide field. Convert.ToInt32
			// throws FormatException if the constant holds anything other than digits once its
			// dots are removed, so the constructor would fail.
			this.ManufUse = System.Convert.ToInt32(Manuf_Use.Replace(".", ""));
			this.VersionDetails = string.Empty;
			this.HostVersion = 0;
			// Three characters placed in a field declared 7 wide.
			this.ManufDetails = "EMV";
            this.PinpadSerialNumber = string.Empty;
            this.PinpadSoftwareVersion = string.Empty;
		}
        /// <summary>
        /// Every new SoftwareTypeInfo derives ManufUse from this constant, so it must stay digits
        /// and dots, with at most six digits once the dots are removed to fit ManufUse.
        /// </summary>
        public const string Manuf_Use = "16.14"; 
        [StructElement(Size=3)]
		public string ManufID;  //size - 3  //identifies this batch of software
        [StructElement(Size = 6)]
		public int ManufUse;  //size - 6  ; בפועל, היוזר יתעסק בשדה הזה RegCode במקום
        [StructElement(Size = 2)]
		public string VersionDetails;  //size - 2 version of the Methadron
        [StructElement(Size = 2)]
		public int HostVersion;  //size - 2  version of the host
        [StructElement(Size = 7)]
		public string ManufDetails;  //size - 7  version details
        [StructElement(Size = 8)]
        public string PinpadSerialNumber;  //size - 8  //Pinpad Serial Number
        [StructElement(Size = 6)]
        public string PinpadSoftwareVersion;  //size - 6  //Pinpad software version number
    }

    //כניסות שלא בשימוש לא ישודרו
    [Serializable]
    [StructElement(Description = @"כניסות שלא בשימוש לא ישודרו")]
    public class TecrotCartPLInfo_4_1 : IComparable<TecrotCartPLInfo_4_1>
    {
        /// <summary>
        /// Holds up to 10 Floor_Defs entries behind a fixed part of 12 + 8 + 1 + 3 = 24 declared
        /// bytes. This static value must match the MaxOccurs in the floor_defs attribute.
        /// </summary>
        public static readonly int MaxOccurs = 10;
        [StructElement(Size = 12)]
        public HeaderInfo header;  //size - 12
        [StructElement(Size = 8)]
        public DateTime floor_PL_date;  //size - 8
        [StructElement(Size = 1)]
        public int floor_method;  //size - 1
        [StructElement(Size = 3)]
        public int no_entries;  //size - 3
        /// <summary>
        /// Each entry is declared at 530 bytes. For example, no_entries = 2 covers 1,060 bytes of
        /// entries, and the full 10 cover 5,300.
        /// </summary>
        [StructElement(MaxOccurs = 10, FieldSise = "no_entries", Size = 530)]
        public Floor_Defs[] floor_defs; //size - 530 each

       #region IComparable<TecrotCartPLInfo_4_1> Members

       public int CompareTo(TecrotCartPLInfo_4_1 other)
       {
           try
           {
               // Same equality pattern as the other tables: all five fields must match, and
               // floor_defs goes to Serializer.Ch_Obj<Floor_Defs>, which must return 0. A mismatch
               // or any swallowed exception gives 1.
               if (this.header.CompareTo(other.header) == 0
                   && this.floor_PL_date.CompareTo(other.floor_PL_date) == 0
                       && this.floor_method.CompareTo(other.floor_method) == 0
                       && this.no_entries.CompareTo(other.no_entries) == 0
                       && Serializer.Ch_Obj<Floor_Defs>(this.floor_defs, other.floor_defs) == 0)
                   return 0;
           }
           catch{}
           return 1;
       }
       /// <summary>
       /// Only header and date are set. no_entries stays 0 and floor_defs stays null until
       /// assigned.
       /// </summary>
       public TecrotCartPLInfo_4_1()
       {
           this.header = new HeaderInfo();
           this.floor_PL_date = DateTime.MinValue;
       }
       #endregion
       }

    /// <summary>
    /// Declared widths add up to the 530 bytes the parent expects per entry: 2 + 2 + 1 + 2 + 5 × 6
    /// = 37, then 40 × 12 = 480 for shekel_floor, then 13 for filler2.
    /// </summary>
    [StructElement]
    public class Floor_Defs : IComparable<Floor_Defs>
    {
        [StructElement(Size = 2)]
        public int manpik;   //size - 2
        [StructElement(Size = 2)]
        public int brand;  //size - 2
        [StructElement(Size = 1)]
        public string filler; // size - 1   
        [StructElement(Size = 2)]
        public int cnp_percent; //size - 2 in all shekels when the percentage is taken from here
        [StructElement(Size = 6)]
        public int ufl_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_ufl_floor;  //size - 6
        [StructElement(Size = 6)]
        public int cl_offline_floor; //size - 6
        [StructElement(Size = 6)]
        public int debit_imm_offline_floor; //size - 6
        [StructElement(Size = 6)]
        public int stnd_ordr_floor; //size - 6
        /// <summary>
        /// Always 40 occurrences. The constructor creates every Shekel_Floor so element comparisons
        /// find objects.
        /// </summary>
        [StructElement(Occurs = 40, Size = 12)]
        public Shekel_Floor[] shekel_floor; //size - 12 each
        [StructElement(Size = 13)]
        public string filler2;   // size - 13 each .. blank

       #region IComparable<Floor_Defs> Members

       public int CompareTo(Floor_Defs other)
       {
           try
           {
               // Checks all eleven fields, including both fillers, and passes shekel_floor to
               // Serializer.Ch_Obj<Shekel_Floor>. The first mismatch or any exception gives 1.
               if (this.manpik.CompareTo(other.manpik) == 0
                   && this.brand.CompareTo(other.brand) == 0
                   && this.filler.CompareTo(other.filler) == 0
                   && this.cnp_percent.CompareTo(other.cnp_percent) == 0
                   && this.ufl_floor.CompareTo(other.ufl_floor) == 0
                   && this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0
                   && this.cl_offline_floor.CompareTo(other.cl_offline_floor) == 0
                   && this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0
                   && this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0
                   && this.filler2.CompareTo(other.filler2) == 0
                   && Serializer.Ch_Obj<Shekel_Floor>(this.shekel_floor, other.shekel_floor) == 0)
                   return 0;
           }
           catch { }
           return 1;
       }
       #endregion
       /// <summary>
       /// Fills the 40-slot array and sets both fillers to empty strings. That keeps
       /// filler.CompareTo from throwing on this side, even though the strings are shorter than
       /// their declared widths of 1 and 13.
       /// </summary>
       public Floor_Defs()
       {
           this.shekel_floor = new Shekel_Floor[40];
           for (int i = 0; i < this.shekel_floor.Length; i++)
           {
               this.shekel_floor[i] = new Shekel_Floor();
           }
           this.filler = string.Empty;
           this.filler2 = string.Empty;
       }
    }
    /// <summary>
    /// Two 6-wide ints, 12 bytes, matching the Size = 12 of each Floor_Defs.shekel_floor
    /// occurrence.
    /// </summary>
    [StructElement]
    public class Shekel_Floor:IComparable<Shekel_Floor>
    {
        [StructElement(Size = 6)]
        public int floor;  //size - 6
        [StructElement(Size=6)]
        public int refund_floor;  //size - 6
        #region IComparable<Shekel_Floor> Members

        public int CompareTo(Shekel_Floor other)
        {
            try
            {
                // A null other throws inside the try, so the method returns 1 instead of
                // propagating, unlike Ipay_defs.
                if (this.floor.CompareTo(other.floor) == 0
                    && this.refund_floor.CompareTo(other.refund_floor) == 0)
                    return 0;
            }
            catch{}
            return 1;
        }

        #endregion
        public Shekel_Floor()
        {
            this.floor = 0;
            this.refund_floor = 0;
        }
    }
    public class Status    {        public Status()        {        }    }

    //PL תקרות לשיטה 1 לכרטיסים ישראלים שאינם
    [Serializable]
    [StructElement(Description = @"PL תקרות לשיטה 1 לכרטיסים ישראלים שאינם")]
    public class TecrotShitaOneInfo_4_3 : IComparable<TecrotShitaOneInfo_4_3>
    {
        /// <summary>
        /// Holds up to 154 LocalFloorsTSO entries of 156 declared bytes each, at most 24,024 bytes
        /// after the 24-byte fixed part. This static value must match the attribute's MaxOccurs.
        /// </summary>
        public static readonly int MaxOccurs = 154;
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;  //size - 12
        [StructElement(Size = 8)]
        public DateTime floor_nonPL1_date;  //size - 8
        [StructElement(Size = 3)]
        public int no_entries; //size - 3
        [StructElement(Size = 1)]
        public string filler;  //size - 1
        [StructElement(MaxOccurs = 154, FieldSise = "no_entries", Size = 156)]
        public LocalFloorsTSO[] local_floorsTSO; //size - 156 each

       #region IComparable<TecrotShitaOneInfo_4_3> Members

       public int CompareTo(TecrotShitaOneInfo_4_3 other)
       {
           try
           {
               // Compares header, date, count and filler, then the entry array through
               // Serializer.Ch_Obj<LocalFloorsTSO>. Any mismatch or swallowed exception gives 1.
               if (this.header.CompareTo(other.header) == 0
                   && this.floor_nonPL1_date.CompareTo(other.floor_nonPL1_date) == 0
                       && this.no_entries.CompareTo(other.no_entries) == 0
                       && this.filler.CompareTo(other.filler) == 0
                       && Serializer.Ch_Obj<LocalFloorsTSO>(this.local_floorsTSO, other.local_floorsTSO) == 0)
                   return 0;
           }
           catch{}
           return 1;
       }
       #endregion
       /// <summary>
       /// filler starts empty and local_floorsTSO stays null until assigned.
       /// </summary>
       public TecrotShitaOneInfo_4_3()
       {
           this.header = new HeaderInfo();
           this.floor_nonPL1_date = DateTime.MinValue;
           this.filler = string.Empty;
       }
    }
    /// <summary>
    /// Declared widths add up to the parent's 156 per entry: 2 + 2 + 2 + 5 × 6 = 36, plus 10 × 12 =
    /// 120 for shekel_floorTSO.
    /// </summary>
    [StructElement]
    public class LocalFloorsTSO : IComparable<LocalFloorsTSO>
    {
        [StructElement(Size = 2)]
        public int brand;  //size - 2
        [StructElement(Size = 2)]
        public int manpik;   //size - 2
        [StructElement(Size = 2)]
        public int cnp_percent;  //size - 2
        [StructElement(Size = 6)]
        public int ufl_floor;  //size - 6
        [StructElement(Size = 6)]
        public int refund_ufl_floor;   //size - 6
        [StructElement(Size = 6)]
        public int stnd_ordr_floor; //size - 6
        [StructElement(Size = 6)]
        public int cl_offline_floor;  //size - 6
        [StructElement(Size = 6)]
        public int debit_imm_offline_floor; //size - 6
        [StructElement(Occurs = 10, Size = 12)]
        public Shekel_FloorTSO[] shekel_floorTSO; //size - 12 each

       #region IComparable<LocalFloorsTSO> Members

       public int CompareTo(LocalFloorsTSO other)
       {
           try
           {
               // The order of the tests differs from the declaration order, but all nine fields
               // are covered. With && the order changes only which test fails first, not the
               // result.
               if (this.manpik.CompareTo(other.manpik) == 0
                   && this.brand.CompareTo(other.brand) == 0
                   && this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0
                   && this.cnp_percent.CompareTo(other.cnp_percent) == 0
                   && this.ufl_floor.CompareTo(other.ufl_floor) == 0
                   && this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0
                   && this.cl_offline_floor.CompareTo(other.cl_offline_floor) == 0
                   && this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0
                   && Serializer.Ch_Obj<Shekel_FloorTSO>(this.shekel_floorTSO, other.shekel_floorTSO) == 0)
                   return 0;
           }
           catch { }
           return 1;
       }
       #endregion

       /// <summary>
       /// Creates all ten Shekel_FloorTSO elements so the array comparison meets no null slots from
       /// this side.
       /// </summary>
       public LocalFloorsTSO()
       {
           this.shekel_floorTSO = new Shekel_FloorTSO[10];
           for (int i = 0; i < this.shekel_floorTSO.Length; i++)
           {
               this.shekel_floorTSO[i] = new Shekel_FloorTSO();
           }
       }
    }
    /// <summary>
    /// Same two-field, 12-byte shape as Shekel_Floor, kept as a separate type for LocalFloorsTSO.
    /// </summary>
    [StructElement]
    public class Shekel_FloorTSO : IComparable<Shekel_FloorTSO>
    {
        [StructElement(Size = 6)]
        public int floor;  //size - 6
        [StructElement(Size = 6)]
        public int refund_floor;  //size - 6

        #region IComparable<Shekel_FloorTSO> Members

        public int CompareTo(Shekel_FloorTSO other)
        {
            try
            {
                if (this.floor.CompareTo(other.floor) == 0
                    && this.refund_floor.CompareTo(other.refund_floor) == 0)
                    return 0;
            }
            catch{}
            return 1;
        }

        #endregion
        public Shekel_FloorTSO()
        {
            this.floor = 0;
            this.refund_floor = 0;
        }
    }

    //PL תקרות לשיטה 0 לכרטיסים ישראלים שאינם
    [Serializable]
    [StructElement(Description = @"PL תקרות לשיטה 0 לכרטיסים ישראלים שאינם")]
    public class TecrotShitaZeroInfo_4_2 : IComparable<TecrotShitaZeroInfo_4_2>
    {
        /// <summary>
        /// Holds up to 154 LocalFloors entries of 64 declared bytes each, so a full table spans
        /// 9,856 bytes after the 24-byte fixed part.
        /// </summary>
        public static readonly int MaxOccurs = 154;
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;  //size - 12
        [StructElement(Size = 8)]
        public DateTime floor_nonPL0_date;  //size - 8
        [StructElement(Size = 3)]
        public int no_entries; //size - 3
        [StructElement(Size = 1)]
        public string filler;  //size - 1
        [StructElement(MaxOccurs = 154, FieldSise = "no_entries", Size = 64)]
        public LocalFloors[] local_floors; //size - 64 each

       #region IComparable<TecrotShitaZeroInfo_4_2> Members

       public int CompareTo(TecrotShitaZeroInfo_4_2 other)
       {
           try
           {
               if (this.header.CompareTo(other.header) == 0
                   && this.floor_nonPL0_date.CompareTo(other.floor_nonPL0_date) == 0
                       && this.no_entries.CompareTo(other.no_entries) == 0
                       && this.filler.CompareTo(other.filler) == 0
                       && Serializer.Ch_Obj<LocalFloors>(this.local_floors, other.local_floors) == 0)
                   return 0;
           }
           catch{}
           return 1;
       }
       #endregion
       public TecrotShitaZeroInfo_4_2()
       {
           this.header = new HeaderInfo();
           this.floor_nonPL0_date = DateTime.MinValue;
           this.filler = string.Empty;
       }
    }
    /// <summary>
    /// Declared widths add up to the parent's 64 per entry: 2 + 2 + 9 × 6 = 58, plus the 6-wide
    /// filler.
    /// </summary>
    [StructElement]
    public class LocalFloors : IComparable<LocalFloors>
    {
        [StructElement(Size = 2)]
        public int manpik;  //size - 2
        [StructElement(Size = 2)]
        public int brand;  //size - 2
        [StructElement(Size = 6)]
        public int shekel_floor;  //size - 6
        [StructElement(Size = 6)]
        public int cnp_floor; //size - 6
        [StructElement(Size = 6)]
        public int ufl_floor;  //size - 6
        [StructElement(Size = 6)]
        public int refund_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_cnp_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_ufl_floor; //size - 6
        [StructElement(Size = 6)]
        public int stnd_ordr_floor; //size - 6
        [StructElement(Size = 6)]
        public int cl_offline_floor;  //size - 6
        [StructElement(Size = 6)]
        public int debit_imm_offline_floor;  //size - 6
        [StructElement(Size = 6)]
        public string filler;

        /// <summary>
        /// filler is set to empty so CompareTo can call filler.CompareTo without a null on this
        /// side.
        /// </summary>
        public LocalFloors()
        {
            filler = string.Empty;
        }

       #region IComparable<LocalFloors> Members

       public int CompareTo(LocalFloors other)
       {
           try
           {
               // All twelve fields are tested, in an order unrelated to the declaration. Any one
               // difference, or an exception such as a null other, gives 1.
               if (this.manpik.CompareTo(other.manpik) == 0
                   && this.brand.CompareTo(other.brand) == 0
                   && this.filler.CompareTo(other.filler) == 0
                   && this.shekel_floor.CompareTo(other.shekel_floor) == 0
                   && this.ufl_floor.CompareTo(other.ufl_floor) == 0
                   && this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0
                   && this.cl_offline_floor.CompareTo(other.cl_offline_floor) == 0
                   && this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0
               && this.cnp_floor.CompareTo(other.cnp_floor) == 0
               && this.refund_floor.CompareTo(other.refund_floor) == 0
               && this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0
               && this.refund_cnp_floor.CompareTo(other.refund_cnp_floor) == 0)
                   return 0;
           }
           catch { }
           return 1;
       }
       #endregion
    }

    //PL התקרות יועברו בצורה דחוסה 2 תווים בבית
    [Serializable]
    [StructElement(Description=@"התקרות יועברו בצורה דחוסה 2 תווים בבית")]
    public class TekrotCartTayarInfo_4_4 : IComparable<TekrotCartTayarInfo_4_4>
    {
        /// <summary>
        /// Holds up to 14 TouristFloors entries. Unlike the other tables, the array attribute gives
        /// no per-entry Size.
        /// </summary>
        public static readonly int MaxOccurs = 14;
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;  //size - 12
        [StructElement(Size = 8)]
        public DateTime floor_tourist_date;   // size - 8 – floor update date
        [StructElement(Size = 3)]
        public int no_entries;   // size - 3
        [StructElement(Size = 1)]
        public string filler;   //size - 1
        [StructElement(MaxOccurs = 14, FieldSise = "no_entries")]
        public TouristFloors[] tourist_floors;

       #region IComparable<TekrotCartTayarInfo_4_4> Members

       public int CompareTo(TekrotCartTayarInfo_4_4 other)
       {
           try
           {
               if (this.header.CompareTo(other.header) == 0
                   && this.floor_tourist_date.CompareTo(other.floor_tourist_date) == 0
                       && this.no_entries.CompareTo(other.no_entries) == 0
                       && this.filler.CompareTo(other.filler) == 0
                       && Serializer.Ch_Obj<TouristFloors>(this.tourist_floors, other.tourist_floors) == 0)
                   return 0;
           }
           catch{}
           return 1;
       }
       #endregion
       public TekrotCartTayarInfo_4_4()
       {
           this.header = new HeaderInfo();
           this.floor_tourist_date = DateTime.MinValue;
           this.filler = string.Empty;
       }
    }
    /// <summary>
    /// Declared widths add up to 2 + 9 × 6 + 24 = 80 bytes. Unlike LocalFloors, this record has no
    /// manpik and adds delek_floor.
    /// </summary>
    [StructElement]
    public class TouristFloors : IComparable<TouristFloors>
    {
        [StructElement(Size = 2)]
        public int brand; //size - 2
        [StructElement(Size = 6)]
        public int shekel_floor; //size - 6
        [StructElement(Size = 6)]
        public int cnp_floor;   //size - 6
        [StructElement(Size = 6)]
        public int ufl_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_cnp_floor; //size - 6
        [StructElement(Size = 6)]
        public int refund_ufl_floor; //size - 6
        [StructElement(Size = 6)]
        public int delek_floor; //size - 6
        [StructElement(Size = 6)]
        public int stnd_ordr_floor; //size - 6
        [StructElement(Size = 6)]
        public int debit_imm_offline_floor; //size - 6
        [StructElement(Size = 24)]
        public string filler; //size 24 bytes

        public TouristFloors()
        {
            filler = string.Empty;
        }

       #region IComparable<TouristFloors> Members

       public int CompareTo(TouristFloors other)
       {
           try
           {
               // Checks all eleven fields, including filler, which the constructor starts as an
               // empty string.
               if (this.brand.CompareTo(other.brand) == 0
                   && this.shekel_floor.CompareTo(other.shekel_floor) == 0
                   && this.cnp_floor.CompareTo(other.cnp_floor) == 0
                   && this.ufl_floor.CompareTo(other.ufl_floor) == 0
                   && this.refund_floor.CompareTo(other.refund_floor) == 0
                   && this.refund_cnp_floor.CompareTo(other.refund_cnp_floor) == 0
                   && this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0
                   && this.delek_floor.CompareTo(other.delek_floor) == 0
                   && this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0
                   && this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0
                   && this.filler.CompareTo(other.filler) == 0)
                   return 0;
           }
           catch { }
           return 1;
       }
       #endregion
    }

    /// <summary>
    /// Holds up to 100 RepetitionCal entries counted by no_entries. The static value must match the
    /// attribute's MaxOccurs = 100.
    /// </summary>
    [Serializable]
    [StructElement]
    public class TkefimCalInfo_6_2 : IComparable<TkefimCalInfo_6_2>
    {
        public static readonly int MaxOccurs = 100;
        [StructElement(Size = 12)]
        public HeaderInfo header;  //size - 12
        [StructElement(Size = 8)]
        public DateTime tkefim_cal_date;  // size - 8
        [StructElement(Size = 3)]
        public int no_entries; // size - 3  היקף...
        [StructElement(Size = 1)]
        public string filler;  //size - 1
        [StructElement(MaxOccurs = 100, FieldSise = "no_entries")]
        public RepetitionCal[] repetition; //size - 8 each

       #region IComparable<TkefimCalInfo_6_2> Members

       public int CompareTo(TkefimCalInfo_6_2 other)
       {
           try
           {
               // Tests filler before the date, unlike the other tables, but the && chain still
               // needs every test to pass for a result of 0.
               if (this.header.CompareTo(other.header) == 0
                   && this.filler.CompareTo(other.filler) == 0
                       && this.tkefim_cal_date.CompareTo(other.tkefim_cal_date) == 0
                       && this.no_entries.CompareTo(other.no_entries) == 0
                       && Serializer.Ch_Obj(this.repetition, other.repetition) == 0)
                   return 0;
           }
           catch { }
           return 1;
       }
       #endregion
       public TkefimCalInfo_6_2()
       {
           this.header = new HeaderInfo();
           this.tkefim_cal_date = DateTime.MinValue;
           this.filler = string.Empty;
       }
    }
    /// <summary>
    /// Each entry holds a 3-wide card_type, a 1-wide not_open_for_trans flag and a 2-wide filler.
    /// </summary>
    [StructElement]
    public class RepetitionCal : IComparable<RepetitionCal>
    {
        [StructElement(Size = 3)]
        public int card_type;  //size - 3
        [StructElement(Size = 1)]
        public int not_open_for_trans;  //size - 1
        [StructElement(Size = 2)]
        public string filler;   //size - 2
        #region IComparable<RepetitionCal> Members

        public int CompareTo(RepetitionCal other)
        {
            try
            {
                // Returns 0 only when all three fields match; a null other throws inside the try
                // and gives 1.
                if (this.card_type.CompareTo(other.card_type) == 0
                    && this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0
                    && this.filler.CompareTo(other.filler) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }

        #endregion
        /// <summary>
        /// Only filler needs setting here, because the two int fields default to 0 and can be
        /// compared without a null check.
        /// </summary>
        public RepetitionCal()
        {
            this.filler = string.Empty;
        }
    }
}
