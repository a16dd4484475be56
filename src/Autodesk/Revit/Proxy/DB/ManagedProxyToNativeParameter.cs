namespace Autodesk.Revit.Proxy.DB
{
    internal enum ManagedProxyToNativeOption
    {
        DisallowNull,
        AllowNull
    }

    /// <summary>
    /// Tells a converter how to treat a null argument, and names that argument.
    /// </summary>
    internal class ManagedProxyToNativeParameter
    {
        public ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option)
        {
            ArgName = argName;
            Option = option;
        }

        public string ArgName { get; }

        public ManagedProxyToNativeOption Option { get; }

        public override string ToString()
        {
            return "The argument \"" + ArgName + "\" cannot be null.";
        }
    }
}
