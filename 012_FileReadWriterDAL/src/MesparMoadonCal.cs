/*
 * Reads, parses and writes one fixed-width record file whose path comes from configuration or from
 * a caller-supplied file or directory, resolved against a configured working directory. The
 * mutable FILE_PATH field is shared by every method, and each read or write rewrites it in place
 * before use. The generic route passes a handler type from DataAccess to GenericData.
 * GetMesparMoadonCal1 instead parses the file line by line through MesparMoadonCalTypes, which
 * recurses into brand entries whose start offsets chain from one entry to the next. A write first
 * reads the stored record and overwrites it only under the CompareTo test.
 */
using DALFactory;
using IDAL;
using Model;
using PRUtility;
using StructSerializer;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
namespace FileReadWriterDAL
{
	public class MesparMoadonCal : IMesparMoadonCal
	{
		/// <summary>
		/// Starts as the configured file name and is overwritten in place by each path resolution,
		/// so later calls start from the value the previous call resolved.
		/// </summary>
		private string FILE_PATH;
		private string WD;

		public int INDEX_POSITION { get; set; }

		public MesparMoadonCal()
		{
			try
			{
				this.FILE_PATH = (string.IsNullOrEmpty(ConfigurationManager.AppSettings["MesparMoadonCal"]) ? "1103.txt" : ConfigurationManager.AppSettings["MesparMoadonCal"]);
			}
			catch
			{
				this.FILE_PATH = "1103.txt";
			}
			try
			{
				this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
			}
			catch
			{
				this.WD = null;
			}
		}

		/// <summary>
		/// Uses the reflection parser instead of GenericData and attaches a freshly created, empty
		/// HeaderInfo, so only a null parse result yields null.
		/// </summary>
		public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal1()
		{
			HeaderInfo hEADER = new HeaderInfo();
			MesparMoadonCalInfo_3_6_4 mESPAR_MOADON_CAL_;
			if ((mESPAR_MOADON_CAL_ = this.GET_M_MOADON_CAL()) == null || hEADER == null)
			{
				return null;
			}
			mESPAR_MOADON_CAL_.header = hEADER;
			return mESPAR_MOADON_CAL_;
		}

		public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null)
		{
			Err = "";
			if (FP != null)
			{
				try
				{
					this.GetFilePath(FP, out Err);
				}
				catch (Exception exc)
				{
					Err = exc.Message;
					this.FILE_PATH = null;
				}
			}
			else
			{
				this.FILE_PATH = PRUtility.Helper.GetfullPath(this.FILE_PATH, this.WD);
			}
			if (string.IsNullOrEmpty(this.FILE_PATH))
			{
				Err = "ERROR: Path to File not found...";
				return null;
			}
			new Header();
			HeaderInfo hEADER = new HeaderInfo();
			GenericData genericData = new GenericData();
			Type handlerType = null;
			DataAccess.GetAssemblyTypeMesparMoadonCal(ref handlerType);
			if (string.IsNullOrEmpty(this.FILE_PATH) || handlerType == null)
			{
				return null;
			}
			// GenericData reads the file with the handler type and reports through Err; any header
			// it produced is then replaced by the fresh HeaderInfo.
			MesparMoadonCalInfo_3_6_4 mESPAR_MOADON_CAL_ = genericData.GET_OBJECT<MesparMoadonCalInfo_3_6_4>(handlerType, this.FILE_PATH, out Err);
			if (mESPAR_MOADON_CAL_ == null || hEADER == null)
			{
				return null;
			}
			mESPAR_MOADON_CAL_.header = hEADER;
			return mESPAR_MOADON_CAL_;
		}

		/// <summary>
		/// Chooses the path for FP. A path whose attributes cannot be read, such as one that does
		/// not exist yet, is used as given, and so is an existing non-directory with a file name.
		/// An existing directory is combined with the current file name, e.g. FP 'D:\data' and
		/// FILE_PATH '1103.txt' give 'D:\data\1103.txt'. Any other case keeps FILE_PATH, and Err is
		/// always empty.
		/// </summary>
		private void GetFilePath(string FP, out string Err)
		{
			Err = "";
			if (!string.IsNullOrEmpty(FP))
			{
				FileAttributes? attr = null;
				try
				{
					attr = new FileAttributes?(File.GetAttributes(FP));
				}
				catch
				{
					attr = null;
				}
				FileAttributes? nullable;
				if (!attr.HasValue)
				{
					this.FILE_PATH = FP;
					return;
				}
				FileAttributes? fileAttributes = nullable = attr;
				FileAttributes? fileAttributes2 = nullable;
				FileAttributes? fileAttributes3 = (fileAttributes2.HasValue ? new FileAttributes?(fileAttributes.GetValueOrDefault() & FileAttributes.Directory) : null);
				FileAttributes valueOrDefault = FileAttributes.Directory;
				if (!(fileAttributes3.GetValueOrDefault() == valueOrDefault && fileAttributes3.HasValue) && !string.IsNullOrEmpty(Path.GetFileName(FP)))
				{
					this.FILE_PATH = FP;
					return;
				}
				fileAttributes3 = (attr.HasValue ? new FileAttributes?(attr.GetValueOrDefault() & FileAttributes.Directory) : null);
				valueOrDefault = FileAttributes.Directory;
				if (fileAttributes3.GetValueOrDefault() == valueOrDefault && fileAttributes3.HasValue && !string.IsNullOrEmpty(this.FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(this.FILE_PATH)))
				{
					this.FILE_PATH = Path.Combine(FP, Path.GetFileName(this.FILE_PATH));
				}
			}
		}

		public bool WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null)
		{
			string err = "";
			try
			{
				if (FP != null)
				{
					this.GetFilePath(FP, out err);
				}
				else
				{
					this.FILE_PATH = PRUtility.Helper.GetfullPath(this.FILE_PATH, this.WD);
				}
				if (string.IsNullOrEmpty(this.FILE_PATH))
				{
					throw new ApplicationException("ERROR: Path to File not found...");
				}
				// GetMesparMoadonCal is passed the FILE_PATH resolved above, so it reads the same file.
				MesparMoadonCalInfo_3_6_4 mesparMoadonCal = this.GetMesparMoadonCal(out err, this.FILE_PATH);
				// Writes only when nothing is stored yet (a file-not-found error or no error at
				// all) or when the stored record compares greater than m_cal; otherwise, or when
				// the handler type is missing, it returns true without writing. A null read with
				// any other error reaches CompareTo on null, and the exception makes the method
				// return false.
				if ((mesparMoadonCal == null && PRUtility.Helper.IsFileNotExist(err)) || (mesparMoadonCal == null && string.IsNullOrWhiteSpace(err)) || mesparMoadonCal.CompareTo(m_cal) > 0)
				{
					Type handlerType = null;
					DataAccess.GetAssemblyTypeMesparMoadonCal(ref handlerType);
					GenericData genericData = new GenericData();
					if (handlerType != null && !string.IsNullOrEmpty(this.FILE_PATH))
					{
						return genericData.WriteToGenericObject<MesparMoadonCalInfo_3_6_4>(m_cal, handlerType, this.FILE_PATH, "N");
					}
				}
			}
			catch (Exception ex)
			{
				PRUtility.Helper.WriteLog(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses a record from text instead of a file, passing IS_TANDEM through unchanged; blank
		/// input, a missing handler type or a logged parse exception give null.
		/// </summary>
		public MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false)
		{
			if (string.IsNullOrWhiteSpace(DATA))
			{
				return null;
			}
			HeaderInfo hEADER = new HeaderInfo();
			GenericData genericData = new GenericData();
			Type tYPE_OF_T = null;
			MesparMoadonCalInfo_3_6_4 mesparMoadonCalInfo_3_6_ = null;
			DataAccess.GetAssemblyTypeMesparMoadonCal(ref tYPE_OF_T);
			MesparMoadonCalInfo_3_6_4 result;
			if (tYPE_OF_T == null)
			{
				result = null;
			}
			else
			{
				try
				{
					mesparMoadonCalInfo_3_6_ = genericData.GET_OBJECT_DATA<MesparMoadonCalInfo_3_6_4>(tYPE_OF_T, DATA.ToCharArray(), IS_TANDEM);
					if (mesparMoadonCalInfo_3_6_ != null && hEADER != null)
					{
						mesparMoadonCalInfo_3_6_.header = hEADER;
					}
				}
				catch (Exception ex)
				{
					PRUtility.Helper.WriteLog(ex.Message);
				}
				result = mesparMoadonCalInfo_3_6_;
			}
			return result;
		}

		/// <summary>
		/// Serializes d with the same "N" argument the file write uses; returns null when the
		/// handler type is missing or an exception is logged.
		/// </summary>
		public string GetDataFromObject(MesparMoadonCalInfo_3_6_4 d)
		{
			string result;
			try
			{
				Type tYPE_OF_T = null;
				DataAccess.GetAssemblyTypeMesparMoadonCal(ref tYPE_OF_T);
				GenericData genericData = new GenericData();
				if (tYPE_OF_T != null)
				{
					result = genericData.GetFromoGenericObject<MesparMoadonCalInfo_3_6_4>(d, tYPE_OF_T, "N");
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				PRUtility.Helper.WriteLog(ex.Message);
				result = null;
			}
			return result;
		}

		private MesparMoadonCalInfo_3_6_4 GET_M_MOADON_CAL()
		{
			if (string.IsNullOrEmpty(this.FILE_PATH))
			{
				return null;
			}
			this.FILE_PATH = PRUtility.Helper.GetfullPath(this.FILE_PATH, this.WD);
			if (string.IsNullOrEmpty(this.FILE_PATH))
			{
				return null;
			}
			Type handlerType = null;
			Assembly assemblyTypeMesparMoadonCal = DataAccess.GetAssemblyTypeMesparMoadonCal(ref handlerType);
			object obj = null;
			if (assemblyTypeMesparMoadonCal != null && handlerType != null)
			{
				try
				{
					// Each non-blank line is parsed into a fresh object, but obj is overwritten
					// every time, so only the last such line is returned. A file with no such line
					// returns null.
					foreach (string current in File.ReadAllLines(this.FILE_PATH).Where(delegate(string line)
					{
						return !string.IsNullOrWhiteSpace(line);
					}))
					{
						obj = this.MesparMoadonCalTypes(current.ToString(), handlerType, null, 0);
					}
					return (MesparMoadonCalInfo_3_6_4)obj;
				}
				catch (Exception ex)
				{
					PRUtility.Helper.WriteLog(ex.Message);
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills O (created from T when null) from one line by walking T's public fields except
		/// header, using the last StructElementAttribute found on each. With INDEX_POSITION 0,
		/// fields are read at their attribute Position; with a positive value they are read one
		/// after another from that offset, each field advancing it by its Size.
		/// </summary>
		private object MesparMoadonCalTypes(string Line, Type T, object O = null, int INDEX_POSITION = 0)
		{
			if (!string.IsNullOrEmpty(Line))
			{
				if (T != null && T.IsClass)
				{
					FieldInfo[] fields = T.GetFields();
					char[] data = Line.ToCharArray();
					Type type = null;
					if (O == null)
					{
						O = Activator.CreateInstance(T);
					}
					for (int i = 0; i < fields.Length; i++)
					{
						if (!(fields[i].Name == "header") && fields[i].MemberType == MemberTypes.Field)
						{
							type = Serializer.GetFieldType(fields[i]);
							object[] customAttributes = fields[i].GetCustomAttributes(typeof(StructElementAttribute), false);
							if (customAttributes != null && customAttributes.Length > 0)
							{
								StructElementAttribute structElementAttribute = null;
								for (int j = 0; j < customAttributes.Length; j++)
								{
									Attribute attribute = (Attribute)customAttributes[j];
									structElementAttribute = (attribute as StructElementAttribute);
								}
								if (type.IsArray)
								{
									if (type.GetElementType().IsPrimitive || type.GetElementType() == typeof(string) || type.GetElementType().IsEnum)
									{
										// Length comes from no_entries on O, which an earlier
										// field in GetFields order must already have set. With
										// Position 20, Size 5 and 3 entries, offsets 20, 25 and 30
										// are read and IndexPosirion becomes 35, the first offset
										// after the array.
										Array entries = Array.CreateInstance(type.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
										int position = (INDEX_POSITION == 0) ? structElementAttribute.Position : INDEX_POSITION;
										for (int k = 0; k < entries.Length; k++)
										{
											entries.SetValue(Serializer.GetEnurableData(data, position, structElementAttribute.Size), k);
											position += structElementAttribute.Size;
										}
										fields[i].SetValue(O, entries);
										O.GetType().GetProperty("IndexPosirion").SetValue(O, position, null);
									}
									else if (O != null && O.GetType() == typeof(MesparMoadonCalInfo_3_6_4))
									{
										// Reached only on the top-level record: No_brands entries
										// are built and parsed from the same line. The first
										// starts at the INDEX_POSITION passed in, which is 0 from
										// GET_M_MOADON_CAL, so attribute Positions apply; each
										// later entry starts at the IndexPosirion left by the
										// entry before it.
										Array brands = Array.CreateInstance(type.GetElementType(), Convert.ToInt32(O.GetType().GetField("No_brands").GetValue(O)));
										fields[i].SetValue(O, brands);
										for (int l = 0; l < brands.Length; l++)
										{
											object obj = type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
											if (l > 0)
											{
												// The array was stored on O before the loop, so when
												// this field is brand_clubs the previous entry is
												// already filled here.
												BrandClubs[] brandClubs = (BrandClubs[])O.GetType().GetField("brand_clubs").GetValue(O);
												if (brandClubs != null && brandClubs.Length > 0)
												{
													INDEX_POSITION = brandClubs[l - 1].IndexPosirion;
												}
											}
											this.MesparMoadonCalTypes(Line, obj.GetType(), obj, INDEX_POSITION);
											brands.SetValue(obj, l);
										}
									}
								}
								else if (type.IsPrimitive || type == typeof(string))
								{
									if (INDEX_POSITION > 0)
									{
										Serializer.SetObjectDataByPosition(data, type, O, structElementAttribute, ref fields[i], INDEX_POSITION);
										INDEX_POSITION += structElementAttribute.Size;
									}
									else
									{
										Serializer.SetObjectData(data, type, O, structElementAttribute, ref fields[i], 0);
									}
								}
							}
						}
					}
				}
			}
			return O;
		}
	}
}
