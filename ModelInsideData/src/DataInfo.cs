using System;
using StructSerializer;
namespace ModelInsideData
{
	/// <summary>
	/// Terminal state kept in Data.txt: the transaction file number and the dates of the last
	/// transmissions.
	/// </summary>
	[Serializable()]
	[StructElement]
	public class DataInfo : IComparable<DataInfo>
	{
		[StructElement(Size = 2)]
		public int FileNumber;

		[StructElement(Size = 8)]
		public DateTime FileOpenDate;

		[StructElement(Size = 8)]
		public DateTime LastTransmitTransaction;

		[StructElement(Size = 8)]
		public DateTime LastTransmitBlock;

		[StructElement(Size = 1)]
		public string FinishTransac;

		public DataInfo()
		{
			FileNumber = 0;
			FileOpenDate = DateTime.MinValue;
			LastTransmitTransaction = DateTime.MinValue;
			LastTransmitBlock = DateTime.MinValue;
			FinishTransac = "0";
		}

		/// <summary>The number takes two digits, so 99 is followed by 1.</summary>
		public void IncrementFileNumber()
		{
			FileNumber = FileNumber >= 99 ? 1 : FileNumber + 1;
		}

		public int CompareTo(DataInfo other)
		{
			try {
			if (this.FileNumber.CompareTo(other.FileNumber)==0 && this.FileOpenDate.CompareTo(other.FileOpenDate)==0 && this.LastTransmitTransaction.CompareTo(other.LastTransmitTransaction)==0 && this.LastTransmitBlock.CompareTo(other.LastTransmitBlock)==0 && this.FinishTransac.CompareTo(other.FinishTransac)==0)
			return 0;} catch {}                              return 1;
		}
	}
}
