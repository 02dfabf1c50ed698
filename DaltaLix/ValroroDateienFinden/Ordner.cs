using System;
using System.IO;

namespace ValroroDateienFinden
{
    internal class Ordner
    {
        /// <summary>
        /// The folder of the running program, without a trailing separator.
        /// </summary>
        public string OrdnerDerAnwendung()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }
}
