/*
 * Holds an instrument name and port in memory. Both are loaded from the instrument options at
 * construction and written back only when StoreInformation is called. If the stored port cannot be
 * converted to an int, the port falls back to 4900.
 */
using ATSIICore.Util;
using System;
namespace Instrument
{
   public class Instrument4400Data : IInstrumentData
   {
      private string m_strInstrumentName;
      private int m_iPortNumber;

      private readonly IInstrumentOptions m_instrumentOptions;

      private const int DEFAULT_PORT_NUMBER = 4900;
      public Instrument4400Data ( IInstrumentOptions instrumentOptions )
      {
         if ( instrumentOptions == null )
            throw new ArgumentNullException ( "instrumentOptions" );

         m_instrumentOptions = instrumentOptions;
         InitializeDefaults ();
      }

      protected Instrument4400Data ()
      {
      }

      public virtual string InstrumentName
      {
         get
         {
            return m_strInstrumentName;
         }
         set
         {
            m_strInstrumentName = value;
         }
      }
      public virtual int PortNumber
      {
         get
         {
            return m_iPortNumber;
         }
         set
         {
            m_iPortNumber = value;
         }
      }

      /// <summary>
      /// Writes the current values, including any edits made since loading, back to the options.
      /// </summary>
      public virtual void StoreInformation ()
      {
         m_instrumentOptions.SetInstrumentName ( InstrumentName );
         m_instrumentOptions.SetInstrumentPort ( PortNumber );
      }

      private void InitializeDefaults ()
      {
         InstrumentName = m_instrumentOptions.GetInstrumentName ();

         try
         {
            // Convert.ToInt32 throws on a non-numeric or out-of-range value such as "abc". The
            // bare catch also traps anything thrown by GetInstrumentPort itself.
            PortNumber = Convert.ToInt32 ( m_instrumentOptions.GetInstrumentPort () );
         }
         catch
         {
            PortNumber = DEFAULT_PORT_NUMBER;
         }
      }
   }
}
