namespace EIBNetWrapper
{
    // The type of the wrapper's _log field; nothing allocates or reads it.
    internal struct CLogFile
    {
    }
}
