using System;

namespace PrilaDex.HandelBusinessLayer.Entities.Documents
{
    /// <summary>
    /// Zakres odczytu zamówienia: dopóki trwa, pozycje przyjmują wartości bez przeliczania cen i wartości.
    /// </summary>
    public sealed class ReadOrderDocumentScope : IDisposable
    {
        [ThreadStatic]
        private static int depth;

        private bool disposed;

        public ReadOrderDocumentScope()
        {
            depth++;
        }

        public static bool Loading
        {
            get { return depth > 0; }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                depth--;
            }
        }
    }
}
