using System.Runtime.CompilerServices;

namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>
    /// Names the place that raised an exception. Left out, the arguments name the caller itself.
    /// </summary>
    internal class FunctionIdProxy
    {
        public FunctionIdProxy([CallerFilePath] string fileName = "", [CallerLineNumber] int lineNumber = 0, [CallerMemberName] string functionName = "")
        {
            FileName = fileName;
            LineNumber = lineNumber;
            FunctionName = functionName;
        }

        public string FileName { get; }

        public int LineNumber { get; }

        public string FunctionName { get; }
    }
}
