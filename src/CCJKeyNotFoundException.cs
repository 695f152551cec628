/*
 * Exception that only passes the given key to the base Exception as its message.
 */
using System;

class CCJKeyNotFoundException: Exception
{
    public CCJKeyNotFoundException(string key) : base(key) { }
}
