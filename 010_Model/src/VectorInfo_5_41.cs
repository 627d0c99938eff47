/*
 * Models a header, a count, a generation number in future_manpik_vec_gen and up to 8
 * Repetitions_5_41 entries, with the count tied by name to no_entries. CompareTo returns 0 only
 * when header, count, generation and the array, checked through Serializer.Ch_Obj, all match.
 * Anything else, including a caught exception, gives 1.
 */
using System;
using StructSerializer;
namespace Model
{
	[Serializable]
	[StructElement()]
	public class VectorInfo_5_41 : IComparable<VectorInfo_5_41>
	{
		[StructElement(Size = 12)]
		public HeaderInfo header;
		[StructElement(Size = 4)]
		public int no_entries;
		[StructElement(Size = 4)]
		public int future_manpik_vec_gen;
		[StructElement(MaxOccurs = 8, FieldSise = "no_entries")]
		public Repetitions_5_41[] repeat;
		public int CompareTo(VectorInfo_5_41 other)
		{
			try
			{
				if (this.header.CompareTo(other.header) == 0
				 && this.no_entries.CompareTo(other.no_entries) == 0
				 && this.future_manpik_vec_gen.CompareTo(other.future_manpik_vec_gen) == 0
				 && Serializer.Ch_Obj<Repetitions_5_41>(this.repeat, other.repeat)==0)
				{
					return 0;
				}
			}
			catch{}
			return 1;
		}
		public VectorInfo_5_41(){}
		/// <summary>
		/// Mirrors the attribute's cap of 8, under the name MaxOccur.
		/// </summary>
		public static readonly int MaxOccur = 8;
	}
}
