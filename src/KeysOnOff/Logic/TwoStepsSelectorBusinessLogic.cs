using System;
using ATSIICore.UI.Keys;

namespace ATSII.KeysOnOff.Logic
{
  /// <summary>
  /// Selects a range of keys in two touches: the first touch selects the key alone and starts a
  /// range there, the second stretches the range to the key touched (in either direction); the
  /// next touch starts a new range. Nothing is selected (start and end -1) until the first touch.
  /// </summary>
  public class TwoStepsSelectorBusinessLogic : SelectorBusinessLogic
  {
    private readonly int m_iNumberOfElements;
    private int m_iStart = -1;
    private int m_iEnd = -1;
    private int m_iAnchor = -1;

    public TwoStepsSelectorBusinessLogic( int iNumberOfElements )
    {
      m_iNumberOfElements = Math.Max( 0, iNumberOfElements );
    }

    public override int NumberOfElements
    {
      get { return m_iNumberOfElements; }
    }

    public override int GetStartSelection()
    {
      return m_iStart;
    }

    public override int GetEndSelection()
    {
      return m_iEnd;
    }

    public override void Select( int index )
    {
      if( index < 0 || index >= m_iNumberOfElements )
      {
        return;
      }
      if( m_iAnchor < 0 )
      {
        // First step: the key alone, waiting for the other end of the range.
        m_iAnchor = index;
        m_iStart = index;
        m_iEnd = index;
      }
      else
      {
        // Second step: the range between the two keys touched.
        m_iStart = Math.Min( m_iAnchor, index );
        m_iEnd = Math.Max( m_iAnchor, index );
        m_iAnchor = -1;
      }
      FireSelectionChanged();
    }
  }
}
