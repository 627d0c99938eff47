using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IDAL;
using Model;
using System.Reflection;
using PRUtility;
using System.Collections;
using StructSerializer;
using DALFactory;
using System.Configuration;

namespace FileReadWriterDAL
{
	/// <summary>
	/// Class DynamicMishudarMasof
	/// </summary>
	public partial class DynamicMishudarMasof : IDynamicMishudarMasof
	{
		#region Variables
		private List<DynamicMishudarMasofInfo> DMM_LIST;
		private string FILE_PATH;
		//path to working directory
		private string WD;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicMishudarMasof"/> class.
		/// </summary>
		public DynamicMishudarMasof()
		{
			try
			{
				// Falls back to "1002.txt" when the setting is missing, empty or cannot be read.
				FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["DynamicMishudarMasofPath"]) ? "1002.txt" : ConfigurationManager.AppSettings["DynamicMishudarMasofPath"];
			}
			catch
			{
				FILE_PATH = "1002.txt";
			}
			try
			{
				WD = ConfigurationManager.AppSettings["WorkingDirectory"];
			}
			catch
			{
				//working direcory is not defined
				WD = null;
			}
		}

		/// <summary>
		/// Gets the dynamic_mishudar_masof.
		/// </summary>
		/// <param name="Err">The error.</param>
		/// <param name="FP">The file path</param>
		/// <returns>DynamicMishudarMasofInfo.</returns>
		public DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null)
		{
			Err = "";
			if (FP != null)
			{
				try
				{
					GetFilePath(FP, out Err);
				}
				catch (Exception e)
				{
					Err = e.Message;
					FILE_PATH = null;
				}
			}
			else
				FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
			if (string.IsNullOrEmpty(FILE_PATH))
			{
				Err = "ERROR: Path to File not found...";
				return null;
			}
			HeaderInfo hdin = new HeaderInfo();
			GenericData gn = new GenericData();
			Type d_mshd_mas_tp = null;
			DataAccess.CreateDynamicMishudarMasof(ref d_mshd_mas_tp);
			if (string.IsNullOrEmpty(FILE_PATH) || d_mshd_mas_tp == null)
				return null;
			// A new default HeaderInfo is used only when no header was parsed.
			DynamicMishudarMasofInfo DMM_INFO = gn.GET_OBJECT<DynamicMishudarMasofInfo>(d_mshd_mas_tp, FILE_PATH, out Err);
			if (DMM_INFO != null && hdin != null)
			{
				if (DMM_INFO.header == null)
					DMM_INFO.header = hdin;
				return DMM_INFO;
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the file path.
		/// </summary>
		/// <param name="FP">The file path.</param>
		/// <param name="Err">The error.</param>
		private void GetFilePath(string FP, out string Err)
		{
			Err = "";
			if (!String.IsNullOrEmpty(FP))
			{
				FileAttributes? FileAttr = null;
				try
				{
					FileAttr = File.GetAttributes(FP);
				}
				catch
				{
					FileAttr = null;
				}

				//parameter is File
				if (FileAttr == null || ((FileAttr & FileAttributes.Directory) != FileAttributes.Directory &&
				(!string.IsNullOrEmpty(Path.GetFileName(FP)))))
				{
					//call - common path with file name
					FILE_PATH = FP;
				}
				else
				{
					//parameter is Directory

					if ((FileAttr != null && (FileAttr & FileAttributes.Directory) == FileAttributes.Directory) &&
				  (!String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(Path.GetFileName(FILE_PATH))))
					{
						//call - path + file name
						FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
					}
				}
			}
		}

		/// <summary>
		/// Writes the changes to mishudar_masof.
		/// </summary>
		/// <param name="D_MASOF">The d_ masof.</param>
		/// <param name="FP">The FP.</param>
		/// <returns>bool.</returns>
		public bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null)
		{
			string Err = "";
			try
			{
				if (FP != null)
				{
					try
					{
						GetFilePath(FP, out Err);
					}
					catch
					{
						throw;
					}
				}
				else
					FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
				if (string.IsNullOrEmpty(FILE_PATH))
					throw new ApplicationException("ERROR: Path to File not found...");
				DynamicMishudarMasofInfo DMM_INFO = GetDynamicMishudarMasof(out Err, FILE_PATH);
				// A null record with any other error reaches DMM_INFO.CompareTo, which throws, and
				// the catch returns false.
				if ((DMM_INFO == null && Helper.IsFileNotExist(Err)) || (DMM_INFO == null && string.IsNullOrWhiteSpace(Err)) || DMM_INFO.CompareTo(D_MASOF) > 0)
				{
					Type d_mshd_mas_tp = null;
					DataAccess.CreateDynamicMishudarMasof(ref d_mshd_mas_tp);
					GenericData gn = new GenericData();
					if ((d_mshd_mas_tp != null) && (!string.IsNullOrEmpty(FILE_PATH)))
						return gn.WriteToGenericObject<DynamicMishudarMasofInfo>(D_MASOF, d_mshd_mas_tp, FILE_PATH, "N");
				}
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gets the dynamic_mishudar_masof.
		/// </summary>
		/// <param name="DATA">The data.</param>
		/// <param name="IS_TANDEM">if set to <c>true</c> [is tandem].</param>
		/// <returns>DynamicMishudarMasofInfo.</returns>
		public DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false)
		{
			if (string.IsNullOrWhiteSpace(DATA))
				return null;
			HeaderInfo hdin = new HeaderInfo();
			GenericData gn = new GenericData();
			Type d_mshd_mas_tp = null;
			DynamicMishudarMasofInfo DMM_INFO = null;
			DataAccess.CreateDynamicMishudarMasof(ref d_mshd_mas_tp);
			if (d_mshd_mas_tp == null)
				return null;
			try
			{
				DMM_INFO = gn.GET_OBJECT_DATA<DynamicMishudarMasofInfo>(d_mshd_mas_tp, DATA.ToCharArray(), IS_TANDEM);

				if (DMM_INFO != null && hdin != null)
				{
					DMM_INFO.header = hdin;
					return DMM_INFO;
				}
				else
					return null;
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
			}
			return DMM_INFO;
		}

		/// <summary>
		/// Gets the dynamic mishudar masof as string.
		/// </summary>
		/// <param name="d">The DynamicMishudarMasof Info.</param>
		/// <returns>System.String.</returns>
		public string GetDataFromObject(DynamicMishudarMasofInfo d)
		{
			try
			{
				Type d_mshd_mas_tp = null;
				DataAccess.CreateDynamicMishudarMasof(ref d_mshd_mas_tp);
				GenericData gn = new GenericData();
				if (d_mshd_mas_tp != null)
					return gn.GetFromoGenericObject<DynamicMishudarMasofInfo>(d, d_mshd_mas_tp, "N");
				else
					return null;
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
				return null;
			}
		}

		/// <summary>
		/// Gets the dynamic mishudar masof1.
		/// </summary>
		/// <returns>DynamicMishudarMasofInfo.</returns>
		public DynamicMishudarMasofInfo GetDynamicMishudarMasof1()
		{
			try
			{
				string Err = "";

				Header h = new Header();
				FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
				//get header for Masof
				HeaderInfo H_INFO = h.GetHeader(FILE_PATH, out Err);

				DynamicMishudarMasofInfo DMM_INFO = GetMishudarMasof();

				if (DMM_INFO != null)
				{
					DMM_INFO.header = H_INFO;
					return DMM_INFO;
				}
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
			}
			return null;
		}

		/// <summary>
		/// Writes the changes to mishudar_masof1.
		/// </summary>
		/// <param name="D_MASOF">The d_ masof.</param>
		/// <returns>bool.</returns>
		public bool WriteChangesToMishudarMasof1(DynamicMishudarMasofInfo D_MASOF)
		{
			string Err = "";

			if (D_MASOF == null)
				return false;
			try
			{
				// Reading with FP null resolves FILE_PATH first, which the check below relies on.
				DynamicMishudarMasofInfo Old_DMM_INFO = GetDynamicMishudarMasof(out Err, null);

				// Only date, time, BlackListGen and USD_rate are merged in; Filler keeps the
				// stored value. A null stored record throws inside GetWriteData and the method
				// returns false.
				Old_DMM_INFO = GetWriteData(Old_DMM_INFO, D_MASOF);

				//get file path from common filed
				if (string.IsNullOrEmpty(FILE_PATH))
					return false;

				Type d_mshd_mas_tp = null;
				Assembly a = DataAccess.CreateDynamicMishudarMasof(ref d_mshd_mas_tp);
				// 48 is only the starting capacity; the builder grows as fields are appended.
				StringBuilder S_B = new StringBuilder(48);

				if (d_mshd_mas_tp != null && a != null && Old_DMM_INFO != null)
				{
					FieldInfo[] fl = d_mshd_mas_tp.GetFields();
					Header h = new Header();
					// Fields are written in reflection order, so the record layout follows the
					// order GetFields returns.
					foreach (FieldInfo f in fl)
					{
						if (f.Name == "header")
							h.GetWriteHeaderData(Old_DMM_INFO.header, ref S_B);

						else
							GetWriteMishudarMasofData(Old_DMM_INFO, f, a, d_mshd_mas_tp, ref S_B);
					}
					if (S_B != null && S_B.Length > 0)
					{
						// 1255 is passed to Helper.WriteDataToFiles together with the path and
						// text.
						Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
						return true;
					}
				}
					
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
			}
			return false;
		}

		/// <summary>
		/// Gets the mishudar masof list.
		/// </summary>
		/// <param name="DMM_INFO">The DMM_ info.</param>
		/// <returns>IList<DynamicMishudarMasofInfo>.</returns>
		private IList<DynamicMishudarMasofInfo> GetMishudarMasofList(DynamicMishudarMasofInfo DMM_INFO)
		{
			DMM_LIST = new List<DynamicMishudarMasofInfo>();
			DMM_LIST.Add(DMM_INFO);
			return DMM_LIST;
		}

		/// <summary>
		/// Gets the mishudar masof by the name.
		/// </summary>
		/// <param name="DMM_INFO">The DMM Info.</param>
		/// <param name="NAME">The name of field.</param>
		/// <returns>string - value if field</returns>
		private string GetMishudarMasofByName(DynamicMishudarMasofInfo DMM_INFO, string NAME)
		{
			if (DMM_INFO == null || String.IsNullOrEmpty(NAME))
				return null;
			try
			{
				var d = from r in GetMishudarMasofList(DMM_INFO)
						select r;
				string temp = "";
				switch (NAME)
				{
					case "date":
						{
							foreach (var r in d)
								temp = Helper.GetStringFromShortDate(r.date, "N");

							return temp;
						}
					case "time":
						{
							foreach (var r in d)
								temp = r.time.ToString();

							return temp;
						}
					case "BlackListGen":
						{
							foreach (var r in d)
								temp = r.BlackListGen.ToString();

							return temp;
						}
					// The "Expiration" field is written from USD_rate.
					case "Expiration":
						{
							foreach (var r in d)
								temp = r.USD_rate.ToString();

							return temp;
						}
					case "Filler":
						{
							foreach (var r in d)
								temp = r.Filler.ToString();

							return temp;
						}
				}
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
			}
			// An unknown field name gives null, which is then passed to GetFormatData.
			return null;
		}

		/// <summary>
		/// Gets the write mishudar masof data.
		/// </summary>
		/// <param name="OldData">The old data.</param>
		/// <param name="NEXT_FIELD">The NEX t_ field.</param>
		/// <param name="H_ASS">The H_ ass.</param>
		/// <param name="H_TYPE">The H_ type.</param>
		/// <param name="S_B">The S_ B.</param>
		private void GetWriteMishudarMasofData(DynamicMishudarMasofInfo OldData, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
		{
			var attributes = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);

			if (attributes != null)
			{
				var fieldName = NEXT_FIELD.Name;

				foreach (var attribute in attributes)
				{
					var mishudarMasofFieldAttribute = attribute as StructElementAttribute;

					if (mishudarMasofFieldAttribute != null)
					{
						var position = mishudarMasofFieldAttribute.Position;

						var size = mishudarMasofFieldAttribute.Size;

						S_B.Append(Helper.GetFormatData(GetMishudarMasofByName(OldData, NEXT_FIELD.Name), size, true, true));
					}
				}
			}
		}

		/// <summary>
		/// Gets the write data.
		/// </summary>
		/// <param name="OldData">The old data.</param>
		/// <param name="D_MASOF">The d_ masof.</param>
		/// <returns>DynamicMishudarMasofInfo.</returns>
		private DynamicMishudarMasofInfo GetWriteData(DynamicMishudarMasofInfo OldData, DynamicMishudarMasofInfo D_MASOF)
		{

			if (!Helper.IsEquelObjectsData(OldData.date, D_MASOF.date))
				OldData.date = D_MASOF.date;

			if (!Helper.IsEquelObjectsData(OldData.time, D_MASOF.time))
				OldData.time = D_MASOF.time;

			if (!Helper.IsEquelObjectsData(OldData.BlackListGen, D_MASOF.BlackListGen))
				OldData.BlackListGen = D_MASOF.BlackListGen;

			if (!Helper.IsEquelObjectsData(OldData.USD_rate, D_MASOF.USD_rate))
				OldData.USD_rate = D_MASOF.USD_rate;

			return OldData;
		}

		/// <summary>
		/// Gets the mishudar masof.
		/// </summary>
		/// <returns>DynamicMishudarMasofInfo.</returns>
		private DynamicMishudarMasofInfo GetMishudarMasof()
		{

			if (string.IsNullOrEmpty(FILE_PATH))
				return null;
			Type typeMishudarMasof = null;
			Assembly assembly = DataAccess.CreateDynamicMishudarMasof(ref typeMishudarMasof);
			DynamicMishudarMasofInfo masofInfo = null;
			if (typeMishudarMasof != null && assembly != null)
			{
				// Blank lines are skipped; each remaining line is split into parts, with indexes 1
				// to 5 used as date, time, BlackListGen, USD_rate and Filler.
				var allLines =
					File.ReadAllLines(FILE_PATH).Where(line => !string.IsNullOrWhiteSpace(line)).Select(
						line => new { Line = line, MasofRecord = GetMishudarMasofTypes(line, typeMishudarMasof) });

				var records =
					allLines.Select(
						d =>
						new DynamicMishudarMasofInfo()
						{
							date = Helper.GetShortDate(d.MasofRecord[1].ToString(), "N"),
							time = Int32.Parse(d.MasofRecord[2]),
							BlackListGen = Int32.Parse(d.MasofRecord[3]),
							USD_rate = Int32.Parse(d.MasofRecord[4]),
							Filler = d.MasofRecord[5].ToString()
						});

				// Each record overwrites masofInfo, so only the last non-blank line is returned,
				// and null is returned for a file with no non-blank lines.
				foreach (var d in records)
				{
					masofInfo = new DynamicMishudarMasofInfo();

					masofInfo.date = d.date;

					masofInfo.time = d.time;

					masofInfo.BlackListGen = d.BlackListGen;

					masofInfo.USD_rate = d.USD_rate;

					masofInfo.Filler = d.Filler;
				}

				return masofInfo;
			}
			return null;
		}
	}
}
