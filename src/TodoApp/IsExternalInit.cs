namespace System.Runtime.CompilerServices
{
    // Lets netstandard2.0 compile the records' init-only properties.
    class IsExternalInit { }
}
