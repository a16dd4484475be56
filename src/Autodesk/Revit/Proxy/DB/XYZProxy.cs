namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// A point or vector of three double coordinates.
    /// </summary>
    internal class XYZProxy
    {
        public XYZProxy(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }
    }
}
