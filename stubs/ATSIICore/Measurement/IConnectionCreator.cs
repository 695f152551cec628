// Replacement for the maker's ATSIICore.Measurement.IConnectionCreator, written from this program's calls.
using System;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// Creates the connection to a device (CreateConnection), then opens and checks it
    /// (EstablishConnection); the name and port come from the instrument settings.
    /// </summary>
    public interface IConnectionCreator : IDisposable
    {
        bool CreateConnection(string name, uint port, ref int statusCode);

        void EstablishConnection(string name);

        string GetConnectionName();

        uint GetEthernetPort();
    }
}
