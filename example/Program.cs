/*
 * Runs the proxy layer through a host session. It wraps a host filter as a borrowed proxy and
 * takes a host iterator out of an owner slot as an owned proxy. It reads a cloud point through its
 * XYZ base, and converts a string and an element id to native form and back. It passes a caller's
 * own access out and back and compares identities. Last, it shows the borrowed proxy failing once
 * the host has destroyed the filter.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Proxy.Exceptions;

namespace PointCloudAccessAPI.Example
{
    /// <summary>
    /// A caller's own point-cloud access, which the host is handed through a bridge.
    /// </summary>
    internal class MyAccess : IPointCloudAccessBase
    {
    }

    internal static unsafe class Program
    {
        private static void Main()
        {
            Console.WriteLine("module loaded: " + Module1.IsModuleLoaded());

            // The host's part: a filter it keeps, and an iterator whose ownership it hands over.
            PointCloudFilter* filter = (PointCloudFilter*)Module1.CreateObject();
            // With false the proxy keeps no owned pointer and reaches the filter through a weak
            // handle, so disposing the proxy never releases the filter.
            PointCloudFilterProxy borrowed = new PointCloudFilterProxy(filter, false);
            Console.WriteLine("borrowed filter valid: " + borrowed.IsValidObject);
            PointIteratorOwner iteratorSlot;
            *(void**)&iteratorSlot = Module1.CreateObject();
            PointIteratorProxy owned = null;
            Module1.ConvertPointIteratorToManaged(&iteratorSlot, ref owned);
            // The slot is read back the same way it was filled; null there means ownership moved
            // into the proxy.
            Console.WriteLine("owned iterator valid: " + owned.IsValidObject + ", slot emptied: " + (*(void**)&iteratorSlot == null));

            XYZProxy point = new CloudPointProxy(1.5f, 2f, 3f, 0xFF0000);
            Console.WriteLine("cloud point as XYZ: (" + point.X + ", " + point.Y + ", " + point.Z + ")");

            string text = "Punktwolke ä";
            AString nativeText;
            Module1.ConvertStringToNative(ref text, &nativeText, null);
            string textBack = null;
            Module1.ConvertStringValueToManaged(&nativeText, ref textBack);
            Module1.DestroyString(&nativeText);
            Console.WriteLine("string there and back: " + textBack);

            ElementId id;
            Module1.InitElementId(&id, 42L);
            ElementIdProxy idProxy = null;
            Module1.ConvertElementIdToManaged(&id, ref idProxy);
            ElementId idBack;
            Module1.ConvertElementIdToNative(ref idProxy, &idBack, null);
            // The first eight bytes of the id are printed as a long, the 42 it was initialised
            // with.
            Console.WriteLine("element id there and back: " + *(long*)&idBack);

            IPointCloudAccessBase access = new MyAccess();
            IPointCloudAccess* nativeAccess = null;
            Module1.ConvertCloudAccessRefToNative(ref access, &nativeAccess, null, default);
            IPointCloudAccessBase accessBack = null;
            // The pointer's own address is read as an owner slot, so the way back takes the bridge
            // that went out; identity holds only if the bridge resolves to the caller's object
            // rather than a new wrapper.
            Module1.ConvertCloudAccessToManaged((PointCloudAccessOwner*)&nativeAccess, ref accessBack);
            Console.WriteLine("own access there and back is the same object: " + ReferenceEquals(access, accessBack));

            Module1.ReleaseRawPointer(filter);
            // The borrowed proxy outlives the filter; its weak handle no longer resolves.
            Console.WriteLine("after the host destroys the filter, valid: " + borrowed.IsValidObject);
            try
            {
                // Called only to show the throw.
                borrowed.getNativeObjectAsPointCloudFilter();
            }
            catch (InvalidObjectExceptionProxy e)
            {
                Console.WriteLine("using it throws " + e.GetType().Name + ": " + e.Message);
            }
            // Disposing the borrowed proxy releases nothing; disposing the owned one releases the
            // iterator.
            borrowed.Dispose();
            owned.Dispose();
        }
    }
}
