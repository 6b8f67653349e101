using System;
using System.Diagnostics;

namespace PDFXHelper
{
    internal static class Functions
    {
        /// <summary>
        /// The number in a text, or 0 where the text is not a number
        /// </summary>
        internal static float toFloat(string value) => float.TryParse(value, out float number) ? number : 0;

        /// <summary>
        /// Empty or non-numeric text gives 0, the same result as the text "0".
        /// </summary>
        internal static int toInt(string value) => int.TryParse(value, out int number) ? number : 0;

        /// <summary>
        /// A counter in letters: 1 is A, 26 is Z, 27 is AA
        /// </summary>
        internal static string toBase26(int number)
        {
            string letters = string.Empty;
            // Worked example for 28: (27 % 26) gives 'B', then 27 / 26 = 1 gives 'A', so the
            // result is "AB". Zero or a negative number gives an empty string.
            for (; number > 0; number = (number - 1) / 26)
                letters = (char)('A' + (number - 1) % 26) + letters;
            return letters;
        }

        /// <summary>
        /// The inverse of toBase26: A is 1, Z is 26, AA is 27
        /// </summary>
        internal static int fromBase26(string letters)
        {
            int number = 0;
            foreach (char letter in letters.ToUpper())
                number = number * 26 + letter - 'A' + 1;
            return number;
        }

        /// <summary>
        /// Opens a file with the desktop's default program. Mono's shell execute can't open a document
        /// on Linux, so xdg-open gets it there
        /// </summary>
        internal static Process openFile(string fileName) => Environment.OSVersion.Platform == PlatformID.Unix
            ? Process.Start("xdg-open", "\"" + fileName + "\"") : Process.Start(fileName);
    }
}
