/*
 * Reads, parses and writes a fixed-width record file made of a header and an array of entries, at
 * a configured or caller-supplied path resolved against a working directory. FILE_PATH is shared,
 * mutable state: the read and write methods resolve it in place, and GET_M_LEUMI_CARD relies on a
 * caller having done so. One route hands a handler type from DataAccess to GenericData. The other
 * parses each line with GetMoadonLeumiCardTypes and writes field by field into a StringBuilder
 * through GetWriteMoadonLeumiCardData. Both write methods first read the stored record and
 * overwrite it only under the CompareTo test.
 */
using DALFactory;
using IDAL;
using Model;
using PRUtility;
using StructSerializer;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
namespace FileReadWriterDAL
{
	public class MoadonLeumiCard : IMoadonLeumiCard
	{
		/// <summary>
		/// Set from configuration, then overwritten in place by every path resolution.
		/// </summary>
		private string FILE_PATH;
		private string WD;

		public MoadonLeumiCard()
		{
			try
			{
				this.FILE_PATH = (string.IsNullOrEmpty(ConfigurationManager.AppSettings["MuadonLeumiCard"]) ? "1102.txt" : ConfigurationManager.AppSettings["MuadonLeumiCard"]);
			}
			catch
			{
				this.FILE_PATH = "1102.txt";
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
		/// With FP null the current FILE_PATH is resolved against WD; otherwise GetFilePath chooses
		/// FP, or FP combined with the current file name.
		/// </summary>
		public MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard(out string Err, string FP = null)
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
			HeaderInfo hEADER = new HeaderInfo();
			GenericData genericData = new GenericData();
			Type handlerType = null;
			DataAccess.GetAssemblyTypeMoadonLeumiCard(ref handlerType);
			if (string.IsNullOrEmpty(this.FILE_PATH) || handlerType == null)
			{
				return null;
			}
			// The header in GenericData's result is replaced below by a new, empty HeaderInfo.
			MoadonLeumiCardInfo_3_6_3 moadonLeumiCardInfo_3_6_ = genericData.GET_OBJECT<MoadonLeumiCardInfo_3_6_3>(handlerType, this.FILE_PATH, out Err);
			if (moadonLeumiCardInfo_3_6_ == null || hEADER == null)
			{
				return null;
			}
			moadonLeumiCardInfo_3_6_.header = hEADER;
			return moadonLeumiCardInfo_3_6_;
		}

		/// <summary>
		/// A path whose attributes cannot be read, or an existing file, is used as given. An
		/// existing directory gets the current file name appended, e.g. 'D:\in' plus '1102.txt'
		/// gives 'D:\in\1102.txt'. Any other case keeps FILE_PATH, and Err stays empty.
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

		public bool WriteMoadonLeumiCard(MoadonLeumiCardInfo_3_6_3 m_leumi, string FP = null)
		{
			string text = "";
			try
			{
				if (FP != null)
				{
					this.GetFilePath(FP, out text);
				}
				else
				{
					this.FILE_PATH = PRUtility.Helper.GetfullPath(this.FILE_PATH, this.WD);
				}
				if (string.IsNullOrEmpty(this.FILE_PATH))
				{
					throw new ApplicationException("ERROR: Path to File not found...");
				}
				// The FILE_PATH resolved above is passed as FP, so the same file is read.
				MoadonLeumiCardInfo_3_6_3 moadonLeumiCard = this.GetMoadonLeumiCard(out text, this.FILE_PATH);
				// Writes only when no record is stored yet (a file-not-found error or no error) or
				// when the stored record compares greater than m_leumi; otherwise, or when the
				// handler type is missing, it returns true without writing.
				if ((moadonLeumiCard == null && PRUtility.Helper.IsFileNotExist(text)) || (moadonLeumiCard == null && string.IsNullOrWhiteSpace(text)) || moadonLeumiCard.CompareTo(m_leumi) > 0)
				{
					Type handlerType = null;
					DataAccess.GetAssemblyTypeMoadonLeumiCard(ref handlerType);
					GenericData genericData = new GenericData();
					if (handlerType != null && !string.IsNullOrEmpty(this.FILE_PATH))
					{
						return genericData.WriteToGenericObject<MoadonLeumiCardInfo_3_6_3>(m_leumi, handlerType, this.FILE_PATH, "N");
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
		/// Parses text instead of a file. A null parse gives null; if GET_OBJECT_DATA throws, the
		/// exception is logged and the still-null variable is returned.
		/// </summary>
		public MoadonLeumiCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false)
		{
			if (string.IsNullOrWhiteSpace(DATA))
			{
				return null;
			}
			HeaderInfo hEADER = new HeaderInfo();
			GenericData genericData = new GenericData();
			Type tYPE_OF_T = null;
			MoadonLeumiCardInfo_3_6_3 moadonLeumiCardInfo_3_6_ = null;
			DataAccess.GetAssemblyTypeMoadonLeumiCard(ref tYPE_OF_T);
			if (tYPE_OF_T == null)
			{
				return null;
			}
			try
			{
				moadonLeumiCardInfo_3_6_ = genericData.GET_OBJECT_DATA<MoadonLeumiCardInfo_3_6_3>(tYPE_OF_T, DATA.ToCharArray(), IS_TANDEM);
				if (moadonLeumiCardInfo_3_6_ != null && hEADER != null)
				{
					moadonLeumiCardInfo_3_6_.header = hEADER;
					return moadonLeumiCardInfo_3_6_;
				}
				return null;
			}
			catch (Exception ex)
			{
				PRUtility.Helper.WriteLog(ex.Message);
			}
			return moadonLeumiCardInfo_3_6_;
		}

		/// <summary>
		/// Serializes d with the same "N" argument the file write uses; returns null when the
		/// handler type is missing or an exception is logged.
		/// </summary>
		public string GetDataFromObject(MoadonLeumiCardInfo_3_6_3 d)
		{
			string result;
			try
			{
				Type tYPE_OF_T = null;
				DataAccess.GetAssemblyTypeMoadonLeumiCard(ref tYPE_OF_T);
				GenericData genericData = new GenericData();
				if (tYPE_OF_T != null)
				{
					result = genericData.GetFromoGenericObject<MoadonLeumiCardInfo_3_6_3>(d, tYPE_OF_T, "N");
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

		/// <summary>
		/// Resolves FILE_PATH before GET_M_LEUMI_CARD runs, because that method uses the field as
		/// it stands; the header read from the file is attached instead of an empty one.
		/// </summary>
		public MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard1()
		{
			string text = "";
			Header header = new Header();
			this.FILE_PATH = PRUtility.Helper.GetfullPath(this.FILE_PATH, this.WD);
			HeaderInfo headerInfo = header.GetHeader(this.FILE_PATH, out text);
			MoadonLeumiCardInfo_3_6_3 mOADON_LEUMI_CARD_;
			if ((mOADON_LEUMI_CARD_ = this.GET_M_LEUMI_CARD()) == null || headerInfo == null)
			{
				return null;
			}
			mOADON_LEUMI_CARD_.header = headerInfo;
			return mOADON_LEUMI_CARD_;
		}

		public bool WriteMoadonLeumiCard1(MoadonLeumiCardInfo_3_6_3 m_leumi)
		{
			string Err = "";
			if (m_leumi == null)
			{
				return false;
			}
			try
			{
				// Passing FP as null resolves FILE_PATH against WD, and the write below uses that
				// resolved path.
				MoadonLeumiCardInfo_3_6_3 moadonLeumiCard = this.GetMoadonLeumiCard(out Err, null);
				// A null stored object with any other error reaches CompareTo on null, and the
				// resulting exception makes the method return false.
				if ((moadonLeumiCard == null && PRUtility.Helper.IsFileNotExist(Err)) || (moadonLeumiCard == null && string.IsNullOrWhiteSpace(Err)) || moadonLeumiCard.CompareTo(m_leumi) > 0)
				{
					if (string.IsNullOrEmpty(this.FILE_PATH))
					{
						return false;
					}
					Type type = null;
					Assembly handlerAssembly = DataAccess.GetAssemblyTypeMoadonLeumiCard(ref type);
					StringBuilder stringBuilder = new StringBuilder();
					if (type != null && handlerAssembly != null)
					{
						// Walks the handler type's fields in GetFields order, so the output layout
						// follows that order: Header writes the header field and
						// GetWriteMoadonLeumiCardData writes every other field. The values are
						// read from m_leumi through these FieldInfo objects, so m_leumi must be an
						// instance of the type that declares them; otherwise GetValue throws and
						// the method returns false.
						FieldInfo[] fields = type.GetFields();
						for (int i = 0; i < fields.Length; i++)
						{
							FieldInfo fieldInfo = fields[i];
							if (fieldInfo.Name == "header")
							{
								Header header = new Header();
								header.GetWriteHeaderData(m_leumi.header, ref stringBuilder);
							}
							else
							{
								this.GetWriteMoadonLeumiCardData(m_leumi, fieldInfo, handlerAssembly, type, ref stringBuilder);
							}
						}
						// An empty buffer writes nothing, yet the method still returns true.
						if (stringBuilder != null && stringBuilder.Length > 0)
						{
							PRUtility.Helper.WriteDataToFiles(this.FILE_PATH, stringBuilder.ToString(), 1255);
						}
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
		/// Appends the text for one field. A string or primitive value is formatted to its
		/// attribute Size. A MOADON_LEUMI[] field writes every entry of m_leumi.ARR_M_LEUMI,
		/// formatting each attributed field to that field's Size in field order. Fields of other
		/// types, including enums and other arrays, add nothing, and a field with several
		/// attributes is written once per attribute.
		/// </summary>
		private void GetWriteMoadonLeumiCardData(MoadonLeumiCardInfo_3_6_3 m_leumi, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
		{
			Type fieldType = Serializer.GetFieldType(NEXT_FIELD);
			object[] customAttributes = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
			if (customAttributes != null)
			{
				for (int i = 0; i < customAttributes.Length; i++)
				{
					Attribute attribute = (Attribute)customAttributes[i];
					StructElementAttribute structElementAttribute = attribute as StructElementAttribute;
					if (structElementAttribute != null)
					{
						if (fieldType == typeof(string) || fieldType.IsPrimitive)
						{
							// A null value throws on ToString, and WriteMoadonLeumiCard1 then
							// returns false.
							S_B.Append(PRUtility.Helper.GetFormatData(NEXT_FIELD.GetValue(m_leumi).ToString(), structElementAttribute.Size, true, true));
						}
						else if (fieldType.IsArray)
						{
							Type fieldType2 = Serializer.GetFieldType(NEXT_FIELD);
							if (fieldType2 == typeof(MOADON_LEUMI[]))
							{
								// Entries come from ARR_M_LEUMI directly, not from NEXT_FIELD's
								// value; a null array throws, and the write then returns false.
								for (int j = 0; j < m_leumi.ARR_M_LEUMI.Length; j++)
								{
									FieldInfo[] fields = m_leumi.ARR_M_LEUMI[j].GetType().GetFields();
									for (int k = 0; k < fields.Length; k++)
									{
										FieldInfo fieldInfo = fields[k];
										object[] customAttributes2 = fieldInfo.GetCustomAttributes(typeof(StructElementAttribute), false);
										if (customAttributes2 != null && customAttributes2.Length > 0)
										{
											for (int l = 0; l < customAttributes2.Length; l++)
											{
												Attribute attribute2 = (Attribute)customAttributes2[l];
												StructElementAttribute structElementAttribute2 = attribute2 as StructElementAttribute;
												if (structElementAttribute2 != null)
												{
													S_B.Append(PRUtility.Helper.GetFormatData(fieldInfo.GetValue(m_leumi.ARR_M_LEUMI[j]).ToString(), structElementAttribute2.Size, true, true));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Public, but it does not resolve FILE_PATH against WD. Only the last non-blank line's
		/// parse is returned, a file with no such line gives null, and read errors are logged and
		/// give null.
		/// </summary>
		public MoadonLeumiCardInfo_3_6_3 GET_M_LEUMI_CARD()
		{
			if (string.IsNullOrEmpty(this.FILE_PATH))
			{
				return null;
			}
			Type handlerType = null;
			Assembly assemblyTypeMoadonLeumiCard = DataAccess.GetAssemblyTypeMoadonLeumiCard(ref handlerType);
			object obj = null;
			if (assemblyTypeMoadonLeumiCard != null && handlerType != null)
			{
				try
				{
					foreach (string current in File.ReadAllLines(this.FILE_PATH).Where(delegate(string line)
					{
						return !string.IsNullOrWhiteSpace(line);
					}))
					{
						obj = this.GetMoadonLeumiCardTypes(current.ToString(), handlerType, null, 0);
					}
					return (MoadonLeumiCardInfo_3_6_3)obj;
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
		/// Fills O (created from T when null) from one line by reflection over T's public fields
		/// except header, using the last StructElementAttribute found on each. Primitive and string
		/// fields are read through SetObjectData at offset INDEX_POSITION, and arrays are handled
		/// only on the top-level record.
		/// </summary>
		private object GetMoadonLeumiCardTypes(string Line, Type T, object O = null, int INDEX_POSITION = 0)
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
									if (O != null && O.GetType() == typeof(MoadonLeumiCardInfo_3_6_3))
									{
										// The entry count comes from No_entries, which an earlier
										// field in GetFields order must already have read.
										Array entries = Array.CreateInstance(type.GetElementType(), Convert.ToInt32(O.GetType().GetField("No_entries").GetValue(O)));
										fields[i].SetValue(O, entries);
										for (int k = 0; k < entries.Length; k++)
										{
											object obj = type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
											// The array attribute's Size is the width of one
											// entry, so entry k is read at offset k times Size:
											// with Size 30 and three entries the offsets are 0, 30
											// and 60. The parameter is reassigned on each pass, so
											// nothing carries over between entries.
											INDEX_POSITION = k * structElementAttribute.Size;
											this.GetMoadonLeumiCardTypes(Line, obj.GetType(), obj, INDEX_POSITION);
											entries.SetValue(obj, k);
										}
									}
								}
								else if (type.IsPrimitive || type == typeof(string))
								{
									if (INDEX_POSITION > 0)
									{
										Serializer.SetObjectData(data, type, O, structElementAttribute, ref fields[i], INDEX_POSITION);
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
