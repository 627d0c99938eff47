/*
 * Holds the table-version record as fixed-width fields, each tagged with a StructElement Size,
 * plus an array of RepeatTkefimManpik pairs declared with Occurs = 8. The constructor sets every
 * date to DateTime.MinValue and fills all eight array slots, so a fresh record has no null entries
 * and its integers are 0. CompareTo in both classes is an equality test that returns 0 when every
 * field matches and 1 otherwise. JENRInfo hands the array check to Serializer.Ch_Obj.
 */
using System;
using StructSerializer;
namespace ModelInsideData
{
	/// <summary>
	/// Versions of the tables the terminal holds, kept in Jenr.txt and sent to the host in the
	/// system message.
	/// </summary>
	[Serializable()]
	[StructElement]
	public class JENRInfo : IComparable<JENRInfo>
	{
		[StructElement(Size = 10)]
		public Int64 Retailer;
		[StructElement(Size = 1)]
		public Int32 NegRestartCode;
		[StructElement(Size = 4)]
		public Int32 BlackListGen;

		[StructElement(Size = 8)]
		public DateTime ParmTerm;
		[StructElement(Size = 8)]
		public DateTime ParmUpd;
		[StructElement(Size = 8)]
		public DateTime ParmTourist;
		[StructElement(Size = 8)]
		public DateTime TkefimIsra;
		[StructElement(Size = 8)]
		public DateTime TkefimCal;
		[StructElement(Size = 8)]
		public DateTime MoadonIsra;
		[StructElement(Size = 8)]
		public DateTime MoadonLeumi;
		[StructElement(Size = 8)]
		public DateTime MoadonCal;
		[StructElement(Size = 8)]
		public DateTime FloorPl;
		[StructElement(Size = 8)]
		public DateTime FloorNonPl0;
		[StructElement(Size = 8)]
		public DateTime FloorNonPl1;
		[StructElement(Size = 8)]
		public DateTime FloorTourist;

		[StructElement(Size = 4)]
		public Int32 IsraVecGen;
		[StructElement(Size = 4)]
		public Int32 CaalVecGen;
		[StructElement(Size = 4)]
		public Int32 LeumiVecGen;
		[StructElement(Size = 4)]
		public Int32 GeneralVecGen;
		[StructElement(Size = 4)]
		public Int32 Vec90Updt;

		/// <summary>One entry for each future-valid list (messages 1059..1066).</summary>
		[StructElement(Size = 10, Occurs = 8)]
		public RepeatTkefimManpik[] repeatTkefimManpik;
		[StructElement(Size = 4)]
		public Int32 VecFutureManpik;

		public JENRInfo()
		{
			ParmTerm = ParmUpd = ParmTourist = TkefimIsra = TkefimCal = MoadonIsra = MoadonLeumi = MoadonCal = DateTime.MinValue;
			FloorPl = FloorNonPl0 = FloorNonPl1 = FloorTourist = DateTime.MinValue;
			// The array length, 8, matches the Occurs count on the field's attribute. The loop
			// leaves no slot null, so code reading any of the eight entries can use it straight
			// away.
			repeatTkefimManpik = new RepeatTkefimManpik[8];
			for (int i = 0; i < repeatTkefimManpik.Length; i++)
				repeatTkefimManpik[i] = new RepeatTkefimManpik();
		}

		public int CompareTo(JENRInfo other)
		{
			try {
			// Returns 0 only when every scalar and date field is equal and Ch_Obj reports the
			// arrays equal. Any exception inside the check, such as one raised when other is null,
			// is caught and becomes 1. The method therefore never throws and never returns a
			// negative value; it answers only equal or not.
			if (this.Retailer==other.Retailer && this.NegRestartCode==other.NegRestartCode && this.BlackListGen==other.BlackListGen && this.ParmTerm==other.ParmTerm && this.ParmUpd==other.ParmUpd && this.ParmTourist==other.ParmTourist && this.TkefimIsra==other.TkefimIsra && this.TkefimCal==other.TkefimCal && this.MoadonIsra==other.MoadonIsra && this.MoadonLeumi==other.MoadonLeumi && this.MoadonCal==other.MoadonCal
				&& this.FloorPl==other.FloorPl && this.FloorNonPl0==other.FloorNonPl0 && this.FloorNonPl1==other.FloorNonPl1 && this.FloorTourist==other.FloorTourist && this.IsraVecGen==other.IsraVecGen && this.CaalVecGen==other.CaalVecGen && this.LeumiVecGen==other.LeumiVecGen && this.GeneralVecGen==other.GeneralVecGen && this.Vec90Updt==other.Vec90Updt
				&& this.VecFutureManpik==other.VecFutureManpik && Serializer.Ch_Obj<RepeatTkefimManpik>(this.repeatTkefimManpik, other.repeatTkefimManpik)==0)
			return 0;} catch {}                              return 1;
		}
	}

	[Serializable()]
	[StructElement]
	public class RepeatTkefimManpik : IComparable<RepeatTkefimManpik>
	{
		[StructElement(Size = 2)]
		public Int32 manpik;
		[StructElement(Size = 8)]
		public DateTime TkefimFutureManpik;

		/// <summary>
		/// manpik stays 0, so two freshly built entries compare equal.
		/// </summary>
		public RepeatTkefimManpik()
		{
			TkefimFutureManpik = DateTime.MinValue;
		}

		public int CompareTo(RepeatTkefimManpik other)
		{
			return (this.manpik == other.manpik && this.TkefimFutureManpik == other.TkefimFutureManpik) ? 0 : 1;
		}
	}
}
