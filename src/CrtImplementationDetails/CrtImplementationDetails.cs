using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
    /// <summary>
    /// The start-up state that the module's load keeps: one GC handle to the error message that a
    /// failing step reports.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct LanguageSupport
    {
        private long m_handle;
    }

    internal enum Progress
    {
        NotStarted,
        Started,
        Finished
    }

    /// <summary>
    /// Marks this module, so that its handle can resolve the module's own method tokens.
    /// </summary>
    internal class ThisModule
    {
    }

    /// <summary>
    /// Raised when undoing a failed load fails as well; it carries both exceptions.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public System.Exception NestedException { get; }
    }

    /// <summary>
    /// Calls the handlers added to it once, last added first, when the process goes away: .NET
    /// raises no unload event for the default domain, so process exit stands for it.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly Stack<EventHandler> m_handlers = new Stack<EventHandler>();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.ProcessExit += Uninitialize;
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (m_handlers)
            {
                m_handlers.Push(handler);
            }
        }

        private void Uninitialize(object sender, EventArgs e)
        {
            lock (m_handlers)
            {
                while (m_handlers.Count != 0)
                {
                    m_handlers.Pop()(sender, e);
                }
            }
        }
    }
}
