/*
 * Holds version and build-year values as const fields, so every assembly that references them
 * embeds the values at its own compile time.
 */
using System;
using NationalInstruments;

namespace NationalInstruments.Internal
{
   internal class LansaRel
   {
        public const string Version = "24.0.0.0";
        public const string ReadableFileVersion = "24.0.0f353";
        public const string FileVersion = "24.0.0.49505";
        public const string ProductVersion = "2024 Q1";
            public const System.Int32 FileBuildYear = 2024;
   }
}
