namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Holds a copy of a host element id.
    /// </summary>
    internal class ElementIdProxy
    {
        private readonly ElementId m_nativeObject;

        internal ElementIdProxy(ElementId nativeObject)
        {
            m_nativeObject = nativeObject;
        }

        internal ElementId getNativeObjectAsElementId()
        {
            return m_nativeObject;
        }
    }
}
