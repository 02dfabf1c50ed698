using System;

namespace ValroroAlle
{
    internal class Umgebung
    {
        /// <summary>
        /// True only when the program runs in the development environment, that is with a
        /// debugger attached.
        /// </summary>
        public bool ProgrammierOberflaeche()
        {
            return System.Diagnostics.Debugger.IsAttached;
        }
    }
}
