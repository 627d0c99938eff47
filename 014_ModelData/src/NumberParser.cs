/*
 * Turns trimmed text into a non-negative int, returning -1 for blank, signed or non-digit input,
 * and holds two version string constants.
 */
using System;


namespace ModelData
{
  public class NumberParser
  {
    public int getInt32Value(string value)
    {
      string val = value.Trim();
      if (val.Equals("") || val.Equals("-1"))
      {
        return -1;
      }

      for (int i = 0; i < val.Length; i++)
      {
        if (val.Substring(i, 1).CompareTo("0") < 0 || val.Substring(i, 1).CompareTo("9") > 0)
        {
          return -1;
        }
      }

      // Only digit strings reach here, so a value too large for an int makes Convert.ToInt32
      // throw.
      return Convert.ToInt32(val);

    }

  }
  public class Constants
  {
    public const string AshVersionC = "l";
    public const string VersionNumberC = "16.07";
  } 
}
