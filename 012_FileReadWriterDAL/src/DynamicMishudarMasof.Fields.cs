/*
 * Splits a record line into T's field texts through Header.SplitFields.
 */
using System;

namespace FileReadWriterDAL
{
	public partial class DynamicMishudarMasof
	{
		private string[] GetMishudarMasofTypes(string Line, Type T)
		{
			return Header.SplitFields(Line, T);
		}
	}
}
