namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>
    /// Raised when a null argument reaches a converter that does not allow it.
    /// </summary>
    internal class ArgumentNullExceptionProxy : System.ArgumentNullException
    {
        public ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
            : base(argName, message)
        {
            FunctionId = functionId;
        }

        public FunctionIdProxy FunctionId { get; }
    }
}
