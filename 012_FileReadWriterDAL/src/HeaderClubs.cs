/*
 * Reads and writes the header-clubs record, whose layout type DataAccess.CreateAssemblyHeaderClubs
 * supplies at run time. A record can be read from a file or a string through GenericData, or, in
 * GetHeaderClub1, by filling a new instance of the layout type from each nonblank file line with
 * GetHeaderClubsTypes. Writing appends every public field marked with a StructElementAttribute,
 * formatted to its Size, to a caller's StringBuilder. Each method returns null or does nothing
 * when the layout type or its assembly cannot be obtained.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Model;
using StructSerializer;
using PRUtility;
using DALFactory;
using System.Text;
using IDAL;

namespace FileReadWriterDAL
{
    public sealed class HeaderClubs : IHeaderClubs
    {
        /// <summary>
        /// Err is set empty first so it is assigned on every early return; GenericData.GET_OBJECT
        /// sets it when the file is actually read.
        /// </summary>
        public HeaderClubsInfo GetHeaderClub(string FILE_PATH, out string Err)
        {
            Err = "";
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }
            Type typeHeaderClubs = null;
            var asmHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(ref typeHeaderClubs);
            var HC_INFO = new HeaderClubsInfo();
            if ((asmHeaderClubs != null) && (typeHeaderClubs != null))
            {
                GenericData GD = new GenericData();
                HC_INFO = GD.GET_OBJECT<HeaderClubsInfo>(typeHeaderClubs, FILE_PATH, out Err);
                return HC_INFO;
            }
            return null;
        }
        /// <summary>
        /// Parses a record held in memory instead of a file; an empty string or a missing layout
        /// type gives null.
        /// </summary>
        public HeaderClubsInfo GetHeaderClubFromData(string DATA)
        {
            if (string.IsNullOrEmpty(DATA))
            {
                return null;
            }
            Type typeHeaderClubs = null;
            var asmHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(ref typeHeaderClubs);
            var HC_INFO = new HeaderClubsInfo();
            if ((asmHeaderClubs != null) && (typeHeaderClubs != null))
            {
                GenericData GD = new GenericData();
                HC_INFO = GD.GET_OBJECT_DATA<HeaderClubsInfo>(typeHeaderClubs, DATA.ToCharArray());
                return HC_INFO;
            }
            return null;
        }
        public HeaderClubsInfo GetHeaderClub1(string FILE_PATH)
        {
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }

            Type typeHeaderClubs = null;
            Assembly asmHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(ref typeHeaderClubs);
            HeaderClubsInfo HC_INFO = new HeaderClubsInfo();


            object data = null;

            if ((asmHeaderClubs != null) && (typeHeaderClubs != null))
            {
                try
                {
                    // ReadAllLines loads the whole file at once; a missing or unreadable file
                    // throws into the catch below, which logs and returns null.
                    var hc = from line in File.ReadAllLines(FILE_PATH)
                             where !string.IsNullOrWhiteSpace(line)
                             select line;

                    // Every nonblank line is parsed into a fresh object, since no existing
                    // instance is passed, and only the last one is kept; a file with no nonblank
                    // lines leaves data null, which casts to null.
                    foreach (var HCL in hc)
                    {
                        data = GetHeaderClubsTypes(HCL.ToString(), typeHeaderClubs);
                    }
                    // If the layout type is not HeaderClubsInfo or derived from it, the cast
                    // throws and is caught below, giving null.
                    return (HeaderClubsInfo)data;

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
        /// Unlike Header.GetWriteHeaderData, this uses Convert.ToString, which turns a null field
        /// value into an empty string instead of throwing before it is formatted to the attribute's
        /// Size.
        /// </summary>
        public void GetWriteHeaderClubData(HeaderClubsInfo H_INFO, ref StringBuilder S_B)
        {

            Type typeHeaderClub = null;
            Assembly asmHeaderClub = DataAccess.CreateAssemblyHeaderClubs(ref typeHeaderClub);
            if ((asmHeaderClub != null) && (typeHeaderClub != null))
            {
                FieldInfo[] PropertyInfos = typeHeaderClub.GetFields();
                foreach (var H in PropertyInfos)
                {
                    object[] StructElementAttributes = H.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                    if (StructElementAttributes != null)
                    {
                        string Name = H.Name;
                        foreach (var attrib in StructElementAttributes)
                        {
                            StructSerializer.StructElementAttribute StructElementAttribut = attrib as StructSerializer.StructElementAttribute;
                            if (StructElementAttribut != null)
                            {
                                S_B.Append(Helper.GetFormatData(Convert.ToString(H.GetValue(H_INFO)), StructElementAttribut.Size, true, true));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the public fields of T from the characters of Line and returns the object,
        /// creating it with T's parameterless constructor when O is null. If Line is empty, T is
        /// null or T is not a class, O is returned untouched, which is null when none was passed.
        /// </summary>
        private object GetHeaderClubsTypes(string Line, Type T, object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && (T != null) && T.IsClass)
            {

                FieldInfo[] Infos = T.GetFields();
                char[] Character = Line.ToCharArray();
                Type TP = null;

                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }

                for (int i = 0; i < Infos.Length; i++)
                {
                    if (Infos[i].MemberType == MemberTypes.Field)
                    {
                        TP = StructSerializer.Serializer.GetFieldType(Infos[i]);
                        object[] StructElementAttributes = Infos[i].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                        if (StructElementAttributes != null)
                        {
                            string Name = Infos[i].Name;
                            StructSerializer.StructElementAttribute StructElementAttribut = null;
                            foreach (var attrib in StructElementAttributes)
                            {
                                StructElementAttribut = attrib as StructSerializer.StructElementAttribute;
                                if (StructElementAttribut != null)
                                {
                                    // Only primitive and string fields are set from the line;
                                    // fields of any other type keep their default values.
                                    if (TP.IsPrimitive || (TP == typeof(string)))
                                    {
                                        StructSerializer.Serializer.SetObjectData(Character, TP, O, StructElementAttribut, ref Infos[i], 0);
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
