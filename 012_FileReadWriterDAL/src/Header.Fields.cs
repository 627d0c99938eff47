using System;
using System.Linq;
using StructSerializer;

namespace FileReadWriterDAL
{
    public sealed partial class Header
    {
        /// <summary>
        /// Cuts a record line into the text of each StructElement field of T, in declaration
        /// order, each as wide as its Size.
        /// </summary>
        internal static string[] SplitFields(string Line, Type T)
        {
            int position = 0;
            return T.GetFields().OrderBy(F => F.MetadataToken).Select(F => Serializer.GetSizeOfField(F)).Where(size => size > 0)
                .Select(size => { string s = Line.Length > position ? Line.Substring(position, Math.Min(size, Line.Length - position)) : ""; position += size; return s; }).ToArray();
        }

        private string[] GetHeaderTypes(string Line, Type T)
        {
            return SplitFields(Line, T);
        }
    }
}
