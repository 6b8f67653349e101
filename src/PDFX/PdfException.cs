/*
 * Application exception with the standard constructor set; PDFList throws it with a message naming
 * the failing file and the original exception as the inner one.
 */
using System;
using System.Runtime.Serialization;

namespace PDFXHelper
{
    [Serializable]
    public class PdfException : Exception
    {
        public PdfException()
        {
        }

        public PdfException(string message)
            : base(message)
        {
        }

        public PdfException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected PdfException(SerializationInfo serialization, StreamingContext streaming)
            : base(serialization, streaming)
        {
        }

    }
}
