namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>
    /// Raised when a proxy's native object is no longer there to use.
    /// </summary>
    internal class InvalidObjectExceptionProxy : System.InvalidOperationException
    {
        public InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
            : base(message)
        {
            FunctionId = functionId;
        }

        public FunctionIdProxy FunctionId { get; }
    }
}
