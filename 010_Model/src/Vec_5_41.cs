/*
 * Defines two record classes whose fields carry StructElementAttribute Size values from the
 * StructSerializer library. Repetitions_5_41 starts with a manpik code and then holds the same
 * card-type fields, flags and filler that make up CARD_TYPE_DEFS_5_41. In each class, CompareTo is
 * an equality test rather than an ordering. The constructor sets filler to an empty string so that
 * this comparison has a value to work on.
 */
using System;
using StructSerializer;
using System.Runtime;

namespace Model
{
    /// <summary>
    /// The Size values of its fields add up to 30: 2 each for manpik, dcode, sp_type and floor_no,
    /// 3 each for card_type, m_num_payment_auth and filler, and 1 for each of the thirteen
    /// remaining flags.
    /// </summary>
    [StructElementAttribute()]
    public class Repetitions_5_41: IComparable<Repetitions_5_41>
    {
        [StructElementAttribute(Size = 2)]
        public int manpik;        
        [StructElementAttribute(Size = 3)]
        public int card_type;
        [StructElementAttribute(Size = 2)]
        public int dcode;	
        [StructElementAttribute(Size = 2)]
        public int sp_type;	
        [StructElementAttribute(Size = 2)]
        public int floor_no;	
        [StructElementAttribute(Size = 1)]
        public int m_foreign_curr;	
        [StructElementAttribute(Size = 3)]
        public int m_num_payment_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_phone_auth;
        [StructElementAttribute(Size = 1)]
        public int m_credit_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_imm_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_sug2_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_deferred_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_top_up_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_top_up_units;	
        [StructElementAttribute(Size = 1)]
        public int m_stnd_ordr_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_no_pause_over_floor;
        [StructElementAttribute(Size = 1)]
        public int check_scode;
        [StructElementAttribute(Size = 1)]
        public int m_ipay_auth;
        [StructElementAttribute(Size = 1)]
        public int m_ragil_auth;		
        [StructElementAttribute(Size = 3)]
        public string filler;

        /// <summary>
        /// Returns 0 only when every field, filler included, matches the other record, and 1
        /// otherwise, so it never yields a negative value.
        /// </summary>
        public int CompareTo(Repetitions_5_41 other)
        {
            try // if type is different
            {
                // The || chain stops at the first field that differs. The fields are checked in a
                // different order from their declaration, with m_top_up_units before
                // m_deferred_auth. This does not change the result, because all of them must match
                // for 0.
                if (!(manpik.CompareTo(other.manpik) != 0 ||
                card_type.CompareTo(other.card_type)!=0 ||
                dcode.CompareTo(other.dcode) != 0 ||
                sp_type.CompareTo(other.sp_type)!=0 ||
                floor_no.CompareTo(other.floor_no)!=0 ||
                m_foreign_curr.CompareTo(other.m_foreign_curr)!=0 ||
                m_num_payment_auth.CompareTo(other.m_num_payment_auth)!=0 ||
                m_phone_auth.CompareTo(other.m_phone_auth)!=0 ||
                m_credit_auth.CompareTo(other.m_credit_auth)!=0 ||
                m_imm_auth.CompareTo(other.m_imm_auth)!=0 ||
                m_sug2_auth.CompareTo(other.m_sug2_auth)!=0 ||
                m_top_up_units.CompareTo(other.m_top_up_units)!=0 ||
                m_deferred_auth.CompareTo(other.m_deferred_auth)!=0 ||
                m_top_up_auth.CompareTo(other.m_top_up_auth)!=0 ||
                m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth)!=0 ||
                m_ipay_auth.CompareTo(other.m_ipay_auth)!=0 ||
                m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor)!=0 ||
                check_scode.CompareTo(other.check_scode) != 0 || 
                m_ragil_auth.CompareTo(other.m_ragil_auth)!=0 ||
                filler.CompareTo(other.filler)!=0))
                    return 0;
            }
            catch { };
            
            // Reached both when a field differs and when the comparison throws, for example on a
            // null other. Such errors therefore read as a mismatch.
            return 1;
        }

        public Repetitions_5_41()
        {
            // Gives filler a non-null starting value, which the last step of CompareTo relies on.
            this.filler = String.Empty;
        }
    }

    /// <summary>
    /// Holds the same fields and Size values as Repetitions_5_41 without the leading manpik, so its
    /// sizes add up to 28.
    /// </summary>
    [StructElementAttribute()]
    public class CARD_TYPE_DEFS_5_41: IComparable<CARD_TYPE_DEFS_5_41>
    {
        [StructElementAttribute(Size = 3)]
        public int card_type;
        [StructElementAttribute(Size = 2)]
        public int dcode;	
        [StructElementAttribute(Size = 2)]
        public int sp_type;	
        [StructElementAttribute(Size = 2)]
        public int floor_no;	
        [StructElementAttribute(Size = 1)]
        public int m_foreign_curr;	
        [StructElementAttribute(Size = 3)]
        public int m_num_payment_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_phone_auth;
        [StructElementAttribute(Size = 1)]
        public int m_credit_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_imm_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_sug2_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_deferred_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_top_up_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_top_up_units;	
        [StructElementAttribute(Size = 1)]
        public int m_stnd_ordr_auth;	
        [StructElementAttribute(Size = 1)]
        public int m_no_pause_over_floor;
        [StructElementAttribute(Size = 1)]
        public int check_scode;
        [StructElementAttribute(Size = 1)]
        public int m_ipay_auth;
        [StructElementAttribute(Size = 1)]
        public int m_ragil_auth;		
        [StructElementAttribute(Size = 3)]
        public string filler;

        /// <summary>
        /// Like Repetitions_5_41.CompareTo, gives 0 only when all nineteen fields match, and 1 on a
        /// difference or an exception.
        /// </summary>
        public int CompareTo(CARD_TYPE_DEFS_5_41 other)
        {
            try // if type is different
            {
                // The negated chain turns "some field differs" into "all fields are equal". Each
                // field is compared with CompareTo and then tested against zero.
                if (!(
       card_type.CompareTo(other.card_type) != 0 ||
       dcode.CompareTo(other.dcode) != 0 ||
       sp_type.CompareTo(other.sp_type) != 0 ||
       floor_no.CompareTo(other.floor_no) != 0 ||
       m_foreign_curr.CompareTo(other.m_foreign_curr) != 0 ||
       m_num_payment_auth.CompareTo(other.m_num_payment_auth) != 0 ||
       m_phone_auth.CompareTo(other.m_phone_auth) != 0 ||
       m_credit_auth.CompareTo(other.m_credit_auth) != 0 ||
       m_imm_auth.CompareTo(other.m_imm_auth) != 0 ||
       m_sug2_auth.CompareTo(other.m_sug2_auth) != 0 ||
       m_top_up_units.CompareTo(other.m_top_up_units) != 0 ||
       m_deferred_auth.CompareTo(other.m_deferred_auth) != 0 ||
       m_top_up_auth.CompareTo(other.m_top_up_auth) != 0 ||
       m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) != 0 ||
       m_ipay_auth.CompareTo(other.m_ipay_auth) != 0 ||
       m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) != 0 ||
       check_scode.CompareTo(other.check_scode) != 0 ||
       m_ragil_auth.CompareTo(other.m_ragil_auth) != 0 ||
       filler.CompareTo(other.filler) != 0))
                    return 0;
            }
            catch { };

            // Covers both a field mismatch and any exception caught above, such as a null other or
            // a null filler on this side.
            return 1;
        }

        public CARD_TYPE_DEFS_5_41()
        {
            // Starts filler as an empty string, as the Repetitions_5_41 constructor does.
            this.filler = String.Empty;
        }
    }
}
