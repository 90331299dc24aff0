// Terminal parameter transfer and comm port members that the parameter block and the port
// helpers call.
internal partial class Module1
{
    internal static unsafe int ReadParameterValue(_csParameters* settings, int index)
    {
        // TODO J14
        return 0;
    }

    /// <summary>
    /// Reads parameter index into buffer (length bytes); 1 = ok, 0 = fail.
    /// </summary>
    internal static unsafe int ReadParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        // TODO J14
        return 0;
    }

    internal static unsafe int WriteParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        // TODO J14
        return 0;
    }

    internal static unsafe int CheckParameter(_csParameters* settings, int index, byte* buffer, int length)
    {
        // TODO J14
        return 0;
    }
}
