/*
 * Holds a name and port loaded from the Capricorn-specific options when constructed. It saves them
 * back to those options only through StoreInformation.
 */
using ATSIICore.Util;

namespace Instrument
{
   public class InstrumentCapricornData : IInstrumentData
   {
      private readonly IInstrumentOptions instrumentOptions;

      string instrumentName;
      int portNumber;

      /// <summary>
      /// With no null check, a null options object throws inside InitData during construction.
      /// </summary>
      public InstrumentCapricornData ( IInstrumentOptions instrumentOptions )
      {
         this.instrumentOptions = instrumentOptions;

         InitData ();
      }

      protected InstrumentCapricornData ()
      {
      }

      private void InitData ()
      {
         InstrumentName = instrumentOptions.GetCapricornName ();
         // The port from the options is cast directly to int. Unlike Instrument4400Data, there is
         // no default if reading it fails.
         PortNumber = (int) instrumentOptions.GetCapricornPort ();
      }

      public string InstrumentName
      {
         get
         {
            return instrumentName;
         }
         set
         {
            instrumentName = value;
         }
      }

      public int PortNumber
      {
         get
         {
            return portNumber;
         }
         set
         {
            portNumber = value;
         }
      }

      public void StoreInformation ()
      {
         instrumentOptions.SetCapricornInstrumentName ( instrumentName );
         instrumentOptions.SetCapricornPort ( portNumber );
      }
   }
}
