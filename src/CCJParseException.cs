/*
 * Exception that only passes its message string to the base Exception.
 */
using System;

class CCJParseException : Exception
{
    public CCJParseException(string msg) : base(msg) { }
}
