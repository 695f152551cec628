/*
 * Opens the instrument connection dialog. The constructor builds a view and a presenter bound to
 * that view while an hourglass is shown. The view is then shown modally over the owner window.
 */
using ATSIICore.Connection;
using ATSIICore.Connection.Instrument;
using GenericGUI;
using System;
using System.Windows.Forms;

namespace Instrument.Connection
{
   public class IntelliTraxConnectionLauncher
   {
      private readonly IntelliTraxConnectionConstructor m_constructor;
      private readonly Shower m_shower;

      public IntelliTraxConnectionLauncher ( IntelliTraxConnectionConstructor constructor, Shower shower )
      {
         if ( constructor == null )
            throw new ArgumentNullException ( "constructor" );
         if ( shower == null )
            throw new ArgumentNullException ( "shower" );

         m_constructor = constructor;
         m_shower = shower;
      }

      protected IntelliTraxConnectionLauncher ()
      {
      }

      public virtual void Launch ( IWin32Window owner )
      {
         if ( owner == null )
            throw new ArgumentNullException ( "owner" );

         IIntelliTraxConnectionView view;
         try
         {
            m_shower.HourglassVisible = true;

            view = m_constructor.CreateIntelliTraxConnectionView ();
            // The presenter is built from the view but not kept here; only the view is shown.
            m_constructor.CreateHandheldConnectionPresenter ( view );
         }
         finally
         {
            // Runs even if building the view or presenter throws. ShowDialog comes after it, so
            // the hourglass is off while the dialog is open.
            m_shower.HourglassVisible = false;
         }
         view.ShowDialog ( owner );
      }
   }
}
