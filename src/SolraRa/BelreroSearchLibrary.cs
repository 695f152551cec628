/*
 * Converts a library code into an EBelreroSearchLibrary value and throws rather than falling back
 * to a default.
 */
using System;
using ATSII;

namespace SolraRa
{
  /// <summary>
  /// Maps the textual library codes used by job settings to EBelreroSearchLibrary values.
  /// </summary>
  public class BelreroSearchLibrary
  {
    public const string STD_LIBRARY   = "STD";
    public const string USR_LIBRARY   = "USR";
    public const string OTHER_LIBRARY = "OTHER";
    public const string ALL_LIBRARY   = "ALL";

    public BelreroSearchLibrary()
		{
		}

    /// <summary>
    /// Matching is exact and case-sensitive, so "std" or " STD" fall through to the
    /// ArgumentException. Null is rejected separately with ArgumentNullException.
    /// </summary>
    public virtual EBelreroSearchLibrary GetSearchLibrary (string strLibrary)
    {
      if (strLibrary == null)
      {
        throw new ArgumentNullException("strLibrary");
      }

      switch (strLibrary)
      {
        case STD_LIBRARY:
          return EBelreroSearchLibrary.STD;

        case USR_LIBRARY:
          return EBelreroSearchLibrary.USR;

        case OTHER_LIBRARY:
          return EBelreroSearchLibrary.OTHER;

        case ALL_LIBRARY:
          return EBelreroSearchLibrary.ALL;
      }
      // The format text is looked up in the press-tool resource bundle before the rejected code is
      // inserted.
      throw new ArgumentException(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Library [{0}] is not a valid Belrero search library."), strLibrary));
    }
  }
}
