namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Values 1 to 3 follow the protobuf descriptor labels. NotDefined marks an unset label.
    /// </summary>
    public enum LabelKinds : byte
    {
        /// <summary>
        /// default=0
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// default=1
        /// </summary>
		Optional = 1,

        /// <summary>
        /// default=2
        /// </summary>
		Required = 2,

        /// <summary>
        /// default=3
        /// </summary>
		Repeated = 3
    }
}
