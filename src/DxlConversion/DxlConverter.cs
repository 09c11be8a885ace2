/*
 * String helpers: one applies a replacement inside a caller's StringBuilder and returns its text,
 * the other returns the first non-empty piece of a string split on splitSeparators.
 */
using System;
using System.Text;

namespace DxlConversion
{
    partial class DxlConverter
    {
        System.Collections.Generic.List<string> cachedItems;
        private string ReplaceInBuilder(StringBuilder e, string o, string x)
        {
            // Replaces every occurrence of o in the caller's builder, so the change persists after
            // return.
            e.Replace(o, x);
            return e.ToString();
        }
        public string ExtractFirstToken(string e)
        {
            try
            {
                if (!string.IsNullOrEmpty(e))
                {
                    // If e holds only separators, the split is empty and [0] throws; the empty
                    // catch then returns e unchanged.
                    e = e.Split(splitSeparators, StringSplitOptions.RemoveEmptyEntries)[0];
                }
            }
            catch { }
            return e;
        }
    }
}
