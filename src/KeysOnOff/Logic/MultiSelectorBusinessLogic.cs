using System;
using ATSIICore.UI.Keys;

namespace ATSII.KeysOnOff.Logic
{
  /// <summary>
  /// Any set of the elements can be selected: a touch selects an element or, when it is
  /// selected, deselects it.
  /// </summary>
  public class MultiSelectorBusinessLogic : SelectorBusinessLogic
  {
    private readonly bool[] m_arrbSelected;

    public MultiSelectorBusinessLogic(int iNumberOfElements)
    {
      m_arrbSelected = new bool[Math.Max(0, iNumberOfElements)];
    }

    public override int NumberOfElements
    {
      get { return m_arrbSelected.Length; }
    }

    public override int GetStartSelection()
    {
      return Array.IndexOf(m_arrbSelected, true);
    }

    public override int GetEndSelection()
    {
      return Array.LastIndexOf(m_arrbSelected, true);
    }

    public override void Select(int index)
    {
      if (index < 0 || index >= m_arrbSelected.Length)
      {
        return;
      }
      m_arrbSelected[index] = !m_arrbSelected[index];
      FireSelectionChanged();
    }

    public override bool IsSelected(int index)
    {
      return index >= 0 && index < m_arrbSelected.Length && m_arrbSelected[index];
    }

    public void SelectAll()
    {
      for (int i = 0; i < m_arrbSelected.Length; i++)
      {
        m_arrbSelected[i] = true;
      }
      FireSelectionChanged();
    }

    public int GetNumOfSelectedElements()
    {
      int iSelected = 0;
      foreach (bool bSelected in m_arrbSelected)
      {
        if (bSelected)
        {
          iSelected++;
        }
      }
      return iSelected;
    }

    /// <summary>
    /// Whether each element is selected; a copy.
    /// </summary>
    public bool[] GetSelectionArray()
    {
      return (bool[])m_arrbSelected.Clone();
    }
  }
}
