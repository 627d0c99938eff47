/*
 * Defines serializable record classes: a vector with a header, an entry count and up to 400
 * repetition entries. Both CompareTo methods return 0 only on matching fields and 1 otherwise, so
 * they test equality rather than order.
 */
using System;
using StructSerializer;
             
namespace Model
{
  [Serializable]
  [StructElement]
  public class VectorInfo_5_97 : IComparable<VectorInfo_5_97>
  {
    [StructElement(Size = 12)]
    public HeaderInfo header;
    [StructElement(Size = 4)]
    public int no_entries;
    [StructElement(Size = 4)]
    public string filler;
    /// <summary>
    /// FieldSise ties the array length to no_entries, capped at 400.
    /// </summary>
    [StructElement(MaxOccurs = 400, FieldSise = "no_entries")]
    public Repetitions_5_97[] repeat;

    public int CompareTo(VectorInfo_5_97 other)
    {
      try
      {
        // filler is left out of the comparison.
        if (header.CompareTo(other.header) == 0
            && no_entries.CompareTo(other.no_entries) == 0
            && Serializer.Ch_Obj(repeat, other.repeat) == 0)
          return 0;
      }
      catch { }
      // Reached on any mismatch or caught exception, such as a null other.
      return 1;
    }
    public static readonly int MaxOccur = 400;    
    public VectorInfo_5_97()
    {
      filler = string.Empty;
    }
  }

  [StructElement]
  public class Repetitions_5_97 : IComparable<Repetitions_5_97>
  {
    [StructElement(Size = 2)]
    public int code;

    [StructElement(Size=20)]
    public string r_header;

    public int CompareTo(Repetitions_5_97 other)
    {
      try
      {
        if (code.CompareTo(other.code) == 0
          && r_header.CompareTo(other.r_header) == 0)
          return 0;
      }
      catch { }
      return 1;
    }

    public Repetitions_5_97()
    {
      code = 0;
      // An empty string keeps r_header.CompareTo from throwing on a new instance.
      r_header = "";
    }
  }

}
