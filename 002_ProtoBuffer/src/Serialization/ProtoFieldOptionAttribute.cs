/*
 * Attaches a field option to a property as an encoded tag code and a value, and several may be
 * stacked on one property. Name turns the option number into a known option name, or else into a
 * name in parentheses.
 */
using System;

namespace ProtoBuffer.Serialization
{
  [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
  public class ProtoFieldOptionAttribute : Attribute
  {
    private readonly string _name;

    private readonly object _value;
    private readonly int _code;

    public ProtoFieldOptionAttribute(int code, object value) { _code = code; _value = value; }
    public ProtoFieldOptionAttribute(int code, object value, string name) { _code = code; _value = value; _name = name; }
    /// <summary>
    /// Example: code 8000 gives number 1000, which has no known name, so Name returns "(1000)", or
    /// the supplied name in parentheses.
    /// </summary>
    public string Name { get { return GetName(Number) ?? "(" + (_name ?? Number.ToString()) + ")"; } }
    public object Value { get { return _value; } }
    public int Code { get { return _code; } }
    /// <summary>
    /// The code is a tag whose low three bits hold the wire type, so integer division by 8 keeps
    /// only the option number: code 24 gives 3.
    /// </summary>
    public int Number { get { return _code / 0x08; } }

    private static string GetName(int number)
    {
      switch (number)
      {
        case 999: return "uninterpreted_option";
        // C# has no octal literals, so 010 and 009 are the decimal numbers 10 and 9.
        case 010: return "weak";
        case 009: return "experimental_map_key";
        case 005: return "lazy";
        case 003: return "deprecated";
        case 002: return "package";
        case 001: return "ctype";
        default: return null;
      }
    }
  }
}
