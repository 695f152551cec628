using System;
using ATSIICore.UI.Keys;

namespace ATSII.KeysOnOff.Logic
{
  /// <summary>
  /// Selects ink wells out of NumberOfElements: either all of them or a single one. Select on an
  /// element picks that element alone; Select on the element that is already the only one
  /// selected selects all again. Nothing is selected until the first Select or SelectAll. This is
  /// what the keys on/off dialog shows: one ink well highlighted (DlgKeysOnOff.SelectInkWell
  /// clears the others) or all of them, and the controller selects ink well 1 twice on opening,
  /// which leaves all selected.
  /// </summary>
  public class MultiSelectorBusinessLogic : SelectorBusinessLogic
  {
    private readonly bool[] m_barrSelected;

    public MultiSelectorBusinessLogic( int iNumberOfElements )
    {
      m_barrSelected = new bool[Math.Max( 0, iNumberOfElements )];
    }

    public override int NumberOfElements
    {
      get { return m_barrSelected.Length; }
    }

    public override int GetStartSelection()
    {
      return Array.IndexOf( m_barrSelected, true );
    }

    public override int GetEndSelection()
    {
      return Array.LastIndexOf( m_barrSelected, true );
    }

    public override bool IsSelected( int index )
    {
      return index >= 0 && index < m_barrSelected.Length && m_barrSelected[index];
    }

    public override void Select( int index )
    {
      if( index < 0 || index >= m_barrSelected.Length )
      {
        return;
      }
      if( GetNumOfSelectedElements() == 1 && m_barrSelected[index] )
      {
        SelectAll();
        return;
      }
      for( int i = 0; i < m_barrSelected.Length; i++ )
      {
        m_barrSelected[i] = ( i == index );
      }
      FireSelectionChanged();
    }

    public void SelectAll()
    {
      for( int i = 0; i < m_barrSelected.Length; i++ )
      {
        m_barrSelected[i] = true;
      }
      FireSelectionChanged();
    }

    public int GetNumOfSelectedElements()
    {
      int iCount = 0;
      foreach( bool bSelected in m_barrSelected )
      {
        if( bSelected )
        {
          iCount++;
        }
      }
      return iCount;
    }

    /// <summary>
    /// A copy: one flag per element, true where it is selected.
    /// </summary>
    public bool[] GetSelectionArray()
    {
      return (bool[])m_barrSelected.Clone();
    }
  }
}
