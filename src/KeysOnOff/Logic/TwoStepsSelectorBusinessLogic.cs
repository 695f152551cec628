using System;
using ATSIICore.UI.Keys;

namespace ATSII.KeysOnOff.Logic
{
  /// <summary>
  /// Selects a range of elements in two touches: the first selects the element touched, the
  /// second extends the selection from it to the element touched then. The next touch starts a
  /// new range.
  /// </summary>
  public class TwoStepsSelectorBusinessLogic : SelectorBusinessLogic
  {
    private readonly int m_iNumberOfElements;
    private int m_iStart = -1;
    private int m_iEnd = -1;
    private bool m_bSecondStepNext;

    public TwoStepsSelectorBusinessLogic(int iNumberOfElements)
    {
      m_iNumberOfElements = Math.Max(0, iNumberOfElements);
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

    public override void Select(int index)
    {
      if (index < 0 || index >= m_iNumberOfElements)
      {
        return;
      }
      if (m_bSecondStepNext)
      {
        int iFirst = m_iStart;
        m_iStart = Math.Min(iFirst, index);
        m_iEnd = Math.Max(iFirst, index);
      }
      else
      {
        m_iStart = index;
        m_iEnd = index;
      }
      m_bSecondStepNext = !m_bSecondStepNext;
      FireSelectionChanged();
    }
  }
}
