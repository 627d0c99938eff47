/*
 * Reads and writes a fixed-width header record whose layout type DataAccess.CreateHeader supplies
 * at run time. Reading either hands a file path or a string to GenericData, or, in GetHeader1,
 * splits each nonblank file line with GetHeaderTypes and parses five integers. Writing walks that
 * type's public fields and appends each one that carries a StructElementAttribute, formatted to
 * its Size, to a caller's StringBuilder. Each entry point asks DataAccess for the type first and
 * returns null or does nothing when it is unavailable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Model;
using StructSerializer;
using DALFactory;
using PRUtility;
using System.Text;
using IDAL;

namespace FileReadWriterDAL
{
    public sealed partial class Header : IHeader
    {
        /// <summary>
        /// Replaced by a new one-element list on every GetHeaderByName call, so it only holds the
        /// most recent header passed in.
        /// </summary>
        private List<HeaderInfo> HED_INFO;

        /// <summary>
        /// Returns null for an empty path or when the header type or its assembly cannot be loaded,
        /// leaving Err empty in those cases; otherwise GenericData.GET_OBJECT sets Err.
        /// </summary>
        public HeaderInfo GetHeader(string FILE_PATH, out string Err)
        {
            Err = "";
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }
            Type typeHeader = null;
            // CreateHeader fills typeHeader through the ref argument and returns the assembly;
            // both must be non-null before the layout can be used.
            var asmHeader = DataAccess.CreateHeader(ref typeHeader);
            HeaderInfo HD_INFO = new HeaderInfo();
            if ((typeHeader != null) && (asmHeader != null))
            {
                GenericData GD = new GenericData();
                HD_INFO = GD.GET_OBJECT<HeaderInfo>(typeHeader, FILE_PATH, out Err);
                return HD_INFO;
            }
            return null;
        }
        /// <summary>
        /// Same as GetHeader, but parses a record already in memory by passing its characters to
        /// GenericData.GET_OBJECT_DATA instead of reading a file.
        /// </summary>
        public HeaderInfo GetHeaderFromData(string DATA)
        {
            if (string.IsNullOrEmpty(DATA))
            {
                return null;
            }
            Type typeHeader = null;
            var asmHeader = DataAccess.CreateHeader(ref typeHeader);
            HeaderInfo HD_INFO = new HeaderInfo();
            if ((typeHeader != null) && (asmHeader != null))
            {
                GenericData GD = new GenericData();
                HD_INFO = GD.GET_OBJECT_DATA<HeaderInfo>(typeHeader, DATA.ToCharArray());
                return HD_INFO;
            }
            return null;
        }
        /// <summary>
        /// Parses the file line by line without GenericData; each nonblank line gives five integers
        /// from GetHeaderTypes, taken in the order messageID, compressed, reason, MoreData, MsgSeq.
        /// </summary>
        public HeaderInfo GetHeader1(string FILE_PATH)
        {
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }

            Type typeHeader = null;
            Assembly asmHeader = DataAccess.CreateHeader(ref typeHeader);
            HeaderInfo HD_INFO = new HeaderInfo();
            if ((typeHeader != null) && (asmHeader != null))
            {

                // The query is lazy, so the file is only read and parsed inside the foreach below;
                // a field that Int32.Parse cannot read throws out of this method uncaught.
                var h = from line in File.ReadLines(FILE_PATH)
                        where !string.IsNullOrWhiteSpace(line)
                        select new { headerRecord = GetHeaderTypes(line, typeHeader) } into d
                        select new HeaderInfo { messageID = Int32.Parse(d.headerRecord[0]), compressed = Int32.Parse(d.headerRecord[1]), reason = Int32.Parse(d.headerRecord[2]), MoreData = Int32.Parse(d.headerRecord[3]), MsgSeq = Int32.Parse(d.headerRecord[4]) };

                // Each line overwrites the same HeaderInfo, so a file with three nonblank lines
                // returns the third line's values; a file with none returns a HeaderInfo with
                // default field values.
                foreach (var hed in h)
                {
                    HD_INFO.messageID = hed.messageID;
                    HD_INFO.compressed = hed.compressed;
                    HD_INFO.reason = hed.reason;
                    HD_INFO.MoreData = hed.MoreData;
                    HD_INFO.MsgSeq = hed.MsgSeq;
                }
                return HD_INFO;
            }
            return null;


        }
        private IList<HeaderInfo> GetHeaderList(HeaderInfo H_INFO)
        {
            HED_INFO = new List<HeaderInfo>();
            HED_INFO.Add(H_INFO);
            return HED_INFO;
        }
        /// <summary>
        /// Returns one field of H_INFO as text, e.g. NAME "MsgSeq" with MsgSeq 7 gives "7"; the
        /// match is case-sensitive, and an unknown name, a null header or an empty name gives null.
        /// </summary>
        private string GetHeaderByName(HeaderInfo H_INFO, string NAME)
        {
            if ((H_INFO == null) || string.IsNullOrEmpty(NAME))
            {
                return null;
            }
            try
            {
                // GetHeaderList wraps H_INFO in a one-element list, so each loop below runs
                // exactly once.
                var select = from r in GetHeaderList(H_INFO)
                             select r;

                string retString= "";

                switch (NAME)
                {
                    case "messageID":
                        foreach (var r in select)
                        {
                            retString = r.messageID.ToString();
                        }
                        return retString;
                    case "compressed":
                        foreach (var r in select)
                        {
                            retString = r.compressed.ToString();
                        }
                        return retString;
                    case "reason":
                        foreach (var r in select)
                        {
                            retString = r.reason.ToString();
                        }
                        return retString;
                    case "MoreData":
                        foreach (var r in select)
                        {
                            retString = r.MoreData.ToString();
                        }
                        return retString;
                    case "MsgSeq":
                        foreach (var r in select)
                        {
                            retString = r.MsgSeq.ToString();
                        }
                        return retString;
                    default:
                        return null;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and the method falls through to return null.
                PRUtility.Helper.WriteLog(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Fields are appended in the order Type.GetFields returns them, so the output layout
        /// depends on that order; nothing is appended when the header type cannot be loaded.
        /// </summary>
        public void GetWriteHeaderData(HeaderInfo H_INFO, ref StringBuilder S_B)
        {
            Type typeHeader = null;
            Assembly asmHeader = DataAccess.CreateHeader(ref typeHeader);
            if ((typeHeader != null) && (asmHeader != null))
            {
                FieldInfo[] PropertyInfos = typeHeader.GetFields();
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
                                int position = StructElementAttribut.Position;
                                int size = StructElementAttribut.Size;
                                // The value is read from H_INFO through a FieldInfo of typeHeader,
                                // so H_INFO must be an instance of that type; a null field value
                                // makes ToString throw here.
                                S_B.Append(Helper.GetFormatData(H.GetValue(H_INFO).ToString(), StructElementAttribut.Size, true, true));
                            }
                        }
                    }
                }
            }
        }
    }
}
