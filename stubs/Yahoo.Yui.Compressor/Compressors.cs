// Replacement for the Yahoo.Yui.Compressor library, which no registry serves here: only the two
// calls that YUICompressor makes, handing the minifying to the NUglify package.
using System;
using System.Linq;
using NUglify;

namespace Yahoo.Yui.Compressor
{
    public static class CssCompressor
    {
        public static string Compress(string css)
        {
            return JavaScriptCompressor.CodeOf(Uglify.Css(css));
        }
    }

    public static class JavaScriptCompressor
    {
        /// <summary>
        /// NUglify keeps no verbose log, so isVerboseLogging changes nothing.
        /// </summary>
        public static string Compress(string javaScript, bool isVerboseLogging)
        {
            return CodeOf(Uglify.Js(javaScript));
        }

        /// <summary>
        /// Input that NUglify reports errors for is refused rather than written half-minified.
        /// </summary>
        internal static string CodeOf(UglifyResult result)
        {
            if (result.HasErrors)
                throw new InvalidOperationException(string.Join(Environment.NewLine, result.Errors.Where(e => e.IsError)));
            return result.Code;
        }
    }
}
