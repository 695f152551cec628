// Replacement for the maker's ATSIICore.Driver.Commands.ATSIIDriverBase, written from this program's calls: the base of
// the instrument driver's commands.
using System;
using System.Text;

namespace ATSIICore.Driver.Commands
{
    /// <summary>
    /// A command travels as a byte stream: its name in ASCII, zero padded to 64 bytes, then its
    /// parameters (the layout the program's own NetProfiler and solid colour bar commands use).
    /// </summary>
    public abstract class ATSIIDriverBase
    {
        public const int CommandNameLength = 64;

        private readonly string _commandName;

        protected ATSIIDriverBase(string commandName)
        {
            if (commandName == null || commandName.Length >= CommandNameLength)
            {
                throw new ArgumentException("A command name has 1 to 63 characters.", "commandName");
            }
            _commandName = commandName;
        }

        public string CommandName
        {
            get { return _commandName; }
        }

        public virtual byte[] GetCommandStream()
        {
            byte[] parameters = GetParameters() ?? new byte[0];
            var stream = new byte[CommandNameLength + parameters.Length];
            Encoding.ASCII.GetBytes(_commandName).CopyTo(stream, 0);
            parameters.CopyTo(stream, CommandNameLength);
            return stream;
        }

        /// <summary>The bytes after the name; none by default.</summary>
        protected virtual byte[] GetParameters()
        {
            return new byte[0];
        }

        /// <summary>The name at the head of a command stream.</summary>
        public static string ReadCommandName(byte[] stream)
        {
            int length = 0;
            while (length < CommandNameLength && length < stream.Length && stream[length] != 0)
            {
                length++;
            }
            return Encoding.ASCII.GetString(stream, 0, length);
        }

        /// <summary>The bytes after the name of a command stream.</summary>
        public static byte[] ReadParameters(byte[] stream)
        {
            if (stream.Length <= CommandNameLength)
            {
                return new byte[0];
            }
            var parameters = new byte[stream.Length - CommandNameLength];
            Array.Copy(stream, CommandNameLength, parameters, 0, parameters.Length);
            return parameters;
        }

        /// <summary>ASCII text ending in a zero byte, as text parameters are sent.</summary>
        protected static byte[] TextParameter(string text)
        {
            var bytes = new byte[text.Length + 1];
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        /// <summary>Reads a text parameter (up to its zero byte).</summary>
        public static string ReadTextParameter(byte[] stream)
        {
            byte[] parameters = ReadParameters(stream);
            int length = Array.IndexOf(parameters, (byte)0);
            return Encoding.ASCII.GetString(parameters, 0, length < 0 ? parameters.Length : length);
        }
    }
}
