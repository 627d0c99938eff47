using System;
using Model;
using IDAL;
using StructSerializer;
using PRUtility;
using System.IO;
using DALFactory;
using System.Configuration;

namespace FileReadWriterDAL
{
	class Download_1802 : IDownload_1802
	{
		#region Variables
		private string FILE_PATH = null;
		public int INDEX_POSITION { get; set; }
		//path to working directory
		private string WD;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Download_1802"/> class.
		/// </summary>
		public Download_1802()
		{
			// -1 is the starting value of INDEX_POSITION.
			INDEX_POSITION = -1;

			try
			{
				// Falls back to "1802.txt" when the Download1802 setting is missing, empty or
				// cannot be read.
				FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Download1802"]) ? "1802.txt" : ConfigurationManager.AppSettings["Download1802"];
			}
			catch
			{
				FILE_PATH = "1802.txt";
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
		/// Gets the download_1802.
		/// </summary>
		/// <param name="Err">The error.</param>
		/// <param name="FP">The file path</param>
		/// <returns>DownloadInfo_1802.</returns>
		public DownloadInfo_1802 GetDownload_1802(out string Err, string FP = null)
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
			// The header is always a new default HeaderDownloadInfo; any header parsed from the
			// file is replaced.
			HeaderDownloadInfo hdin = new HeaderDownloadInfo();

			GenericData gn = new GenericData();
			Type d1802_inf_tp = null;
			DataAccess.GetAssemblyTypeDownload_1802(ref d1802_inf_tp);
			if (string.IsNullOrEmpty(FILE_PATH) || d1802_inf_tp == null)
				return null;
			// Err reports why parsing failed; WriteToDownload_1802 inspects it to tell a missing
			// file from a bad one.
			DownloadInfo_1802 DI_1802 = gn.GET_OBJECT<DownloadInfo_1802>(d1802_inf_tp, FILE_PATH, out Err);
			if (DI_1802 != null && hdin != null)
			{
				DI_1802.header = hdin;
				return DI_1802;
			}
			else
				return null;
		}

		/// <summary>
		/// Writes to download_1802.
		/// </summary>
		/// <param name="D1802">The data_1802 information.</param>
		/// <param name="FP">The file path.</param>
		/// <returns>bool - true if data was written.</returns>
		public bool WriteToDownload_1802(DownloadInfo_1802 D1802, string FP = null)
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
                
				DownloadInfo_1802 DI_1802 = null;

                // Passing the FILE_PATH just resolved makes the read use the same file.
                DI_1802 = GetDownload_1802(out Err, FILE_PATH);

				// Writes when there is no stored record and either the file is missing or no error
				// was reported, or when the stored record differs. A null record with any other
				// error goes to DI_1802.CompareTo, which throws, and the catch returns false.
				if ((DI_1802 == null && Helper.IsFileNotExist(Err)) || (DI_1802 == null && string.IsNullOrWhiteSpace(Err)) || DI_1802.CompareTo(D1802) > 0)
                {

					Type d1802_inf_tp = null;
					DataAccess.GetAssemblyTypeDownload_1802(ref d1802_inf_tp);
					GenericData gn = new GenericData();
					if ((d1802_inf_tp != null) && (!string.IsNullOrEmpty(FILE_PATH)))
						return gn.WriteToGenericObject<DownloadInfo_1802>(D1802, d1802_inf_tp, FILE_PATH, "N");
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
		/// Gets the file path.
		/// </summary>
		/// <param name="FP">The file path.</param>
		/// <param name="Err">The error.</param>
		private void GetFilePath(string FP, out string Err)
		{
			Err = "";
			if (!string.IsNullOrEmpty(FP))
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
                if (FileAttr == null || ((FileAttr.Value & FileAttributes.Directory) != FileAttributes.Directory &&
                    (!string.IsNullOrEmpty(Path.GetFileName(FP)))))
				{
					//call - common path with file name
					FILE_PATH = FP;
				}
				else
				{
					//parameter is Directory
                    if ((FileAttr != null && (FileAttr.Value & FileAttributes.Directory) == FileAttributes.Directory) &&
                   (!string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH))))
					{
						//call - path + file name
						FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
					}
					else
					{
						//call - path + default file name
						FILE_PATH = Path.Combine(FP, "Data.txt");
					}
				}
			}
		}

		/// <summary>
		/// Gets the download_1802.
		/// </summary>
		/// <param name="DATA">The data.</param>
		/// <param name="IS_TANDEM">if set to <c>true</c> [is tandem].</param>
		/// <returns>DownloadInfo_1802.</returns>
		public DownloadInfo_1802 GetObject(string DATA, bool IS_TANDEM = false)
		{
			// Blank or whitespace input gives null.
			if (string.IsNullOrWhiteSpace(DATA))
				return null;
			HeaderDownloadInfo hdin = new HeaderDownloadInfo();
			GenericData gn = new GenericData();
			Type d1802_inf_tp = null;
			DownloadInfo_1802 DI_1802 = null;
			DataAccess.GetAssemblyTypeDownload_1802(ref d1802_inf_tp);
			if (d1802_inf_tp == null)
				return null;
			try
			{
				// IS_TANDEM is passed through to the parser to select the alternate layout.
				DI_1802 = gn.GET_OBJECT_DATA<DownloadInfo_1802>(d1802_inf_tp, DATA.ToCharArray(), IS_TANDEM);

				if (DI_1802 != null && hdin != null)
				{
					DI_1802.header = hdin;
					return DI_1802;
				}
				else
					return null;
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
			}

			// Reached only after an exception, in which case DI_1802 is whatever the parser
			// assigned, normally null.
			return DI_1802;
		}

		/// <summary>
		/// Gets the download 1802 as string.
		/// </summary>
		/// <param name="d">The Download_1802 Info.</param>
		/// <returns>System.String.</returns>
		public string GetDataFromObject(DownloadInfo_1802 d)
		{
			try
			{
				Type d1802_inf_tp = null;
				DataAccess.GetAssemblyTypeDownload_1802(ref d1802_inf_tp);
				GenericData gn = new GenericData();
				if (d1802_inf_tp != null)
					return gn.GetFromoGenericObject<DownloadInfo_1802>(d, d1802_inf_tp, "N");
				else
					return null;
			}
			catch (Exception e)
			{
				Helper.WriteLog(e.Message);
				return null;
			}
		}
	}
}
