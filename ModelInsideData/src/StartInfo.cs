using System;
using System.Xml.Serialization;
namespace ModelInsideData
{
	/// <summary>How the terminal connects to the host (START.XML ConnectByType).</summary>
	public enum ConnectType { Tcpip, Https, THUMBPRINT }

	/// <summary>Records per block of the blocked-card list; the number follows "Block".</summary>
	public enum SizeOfNegBlock { Block100 = 1, Block500 = 2, Block1000 = 3 }

	/// <summary>
	/// Terminal settings read from START.XML by XmlSerializer.
	/// </summary>
	[Serializable()]
	public class StartInfo : IComparable<StartInfo>
	{
		public long RetailerNumber;
		public bool WriteLog;
		public int BackUpTran;
		public bool PrintOnScreen;
		public bool DynamicPrint;
		public bool AutoSetDateTime;
		public bool PrintOnPrinter;
		public string PrinterName = "";
		public bool ReceiptHebrewReverse;
		public SizeOfNegBlock SizeOfNegBlock = SizeOfNegBlock.Block100;
		public string Address = "";
		public int TcpipPort;
		public ConnectType ConnectByType;
		public string ThumbPrint = "";
		public int MsgBxTimeOut;

		/// <summary>The retailer number as the 10 digits the host and the file names use.</summary>
		[XmlIgnore]
		public string RetailerNumber_s { get { return RetailerNumber.ToString().PadLeft(10, '0'); } }

		public int GetNegBlockValue()
		{
			return int.Parse(SizeOfNegBlock.ToString().Substring("Block".Length));
		}

		public int CompareTo(StartInfo other)
		{
			try {
			if (this.RetailerNumber == other.RetailerNumber && this.WriteLog == other.WriteLog && this.BackUpTran == other.BackUpTran && this.PrintOnScreen == other.PrintOnScreen && this.DynamicPrint == other.DynamicPrint && this.AutoSetDateTime == other.AutoSetDateTime && this.PrintOnPrinter == other.PrintOnPrinter && this.PrinterName == other.PrinterName && this.ReceiptHebrewReverse == other.ReceiptHebrewReverse && this.SizeOfNegBlock == other.SizeOfNegBlock && this.Address == other.Address && this.TcpipPort == other.TcpipPort && this.ConnectByType == other.ConnectByType && this.ThumbPrint == other.ThumbPrint && this.MsgBxTimeOut == other.MsgBxTimeOut)
			return 0;} catch {}                              return 1;
		}
	}
}
