/*
 * Holds one field decoded from the wire: its raw tag, value, optional index, mapped name and a
 * status. The number and wire type are worked out from the tag each time they are read.
 */
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
  [DebuggerDisplay("number: {number}, tag: {tag}, type: {wire_type}, name: {name}, value: {value}")]
  public class ProtoFieldResult
  {
    public ProtoFieldResult() { }

    public ProtoFieldResult(int tag)
    {
      this.tag = tag;
      // A tag of -1 marks the end of the stream, and 0 is never a valid tag, so it marks bad
      // input; success is left for the caller to set.
      if (tag == -1)
        this.error = ProtoResultError.EndOfStream;
      else if (tag == 0)
        this.error = ProtoResultError.BadFormat;
      else
        this.error = ProtoResultError.None;
    }

    public int? index { get; set; }
    public int tag { get; set; }
    /// <summary>
    /// Example: tag 26 gives number 3 and wire type 2.
    /// </summary>
    public int number { get { return tag >> 3; } }
    public WireType wire_type { get { return (WireType)(tag & 0x07); } }
    public object value { get; set; }
    public bool success { get; set; }
    public ProtoResultError error { get; set; }
    public string name { get; set; }
  }
}
