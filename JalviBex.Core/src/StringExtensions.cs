/*
 * Extension methods that turn plain text into HTML line breaks or paragraphs, file names and URL
 * slugs, and check tags, user names, e-mail addresses and URLs. Other methods take the host or the
 * scheme and host out of URLs, hash strings with MD5, wrap HttpUtility encoding and cut text into
 * summaries. The methods share no state beyond two compiled regexes. GetSummary tries
 * GetSummaryByCriteria first with a newline, then with a period, and cleans its result with
 * RemoveDoubleSpaces. NewLine2Paragraph builds its tags through FormatWith.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Web;
using System.Collections.Generic;

namespace JalviBex.Core
{
    public static class StringExtensions
    {
        public static string RemoveNewLines(this string str)
        {
            // Each CR and LF becomes its own space, so "\r\n" turns into two spaces.
            return str.Replace('\r', ' ').Replace('\n', ' ');
        }

        public static string NewLine2Br(this string str)
        {
            var newline = '\n';
            var carriageReturn = '\r';
            
            // CRs are dropped first so that "\r\n" yields a single <br /> rather than a stray CR
            // before it.
            str = str.Replace(carriageReturn.ToString(), "");
            str = str.Replace(newline.ToString(), "<br />");
            return str;
        }

        public static string NewLine2Paragraph(this string str)
        {
            var carriageReturn = '\r';
            
            str = str.Replace(carriageReturn.ToString(), "");
            // RemoveEmptyEntries keeps blank lines from producing empty paragraphs: "a\n\nb"
            // becomes "<p>a</p><p>b</p>".
            var paragraphs=str.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var sb = new StringBuilder();
            foreach(var item in paragraphs)
            {
                sb.Append("<p>{0}</p>".FormatWith(item));
            }
            return sb.ToString();
        }

        public static string ConvertToFileName(this string s)
        {
            var sb = new StringBuilder();
            s = s.ToLowerInvariant();

            for (var i = 0; i < s.Length; i++)
            {
                var c = s[i];
                // Every other character is dropped, and whitespace is not collapsed: "My  File!"
                // becomes "my__file".
                if (!char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c)) continue;

                if (char.IsWhiteSpace(c))
                    c = '_';

                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Letters and digits are lowercased, a run of whitespace and hyphens becomes one hyphen
        /// (never a leading one), '#' becomes "sharp" and everything else is dropped. "C# Tips  -
        /// 2" gives "csharp-tips-2"; a trailing space still leaves a trailing hyphen, as in "a "
        /// giving "a-".
        /// </summary>
        public static string ConvertToUrlPath(this string target)
        {
            if (string.IsNullOrEmpty(target))
                return string.Empty;

            var sb = new StringBuilder();
            var hyphenAppended = false;

            for (var i = 0; i < target.Length; i++)
            {
                var c = target[i];

                if (char.IsLetterOrDigit(c))
                {
                    sb.Append(char.ToLowerInvariant(c));
                    hyphenAppended = false;
                    continue;
                }

                if ((char.IsWhiteSpace(c) || c == '-') &&
                    (sb.Length > 0 && i > 0) &&
                    !hyphenAppended)
                {
                    sb.Append('-');
                    hyphenAppended = true;
                    continue;
                }

                // "sharp" does not reset hyphenAppended, so "a # b" gives "a-sharpb".
                if (c == '#')
                    sb.Append("sharp");
            }

            return sb.ToString();
        }

        public static string RemoveDoubleHyphens(this string target)
        {
            // The loop is needed because a single Replace pass turns "---" into "--".
            while (target.Contains("--"))
                target = target.Replace("--", "-");

            return target;
        }

        public static string RemoveDoubleSpaces(this string target)
        {
            while (target.Contains("  "))
                target = target.Replace("  ", " ");

            return target;
        }

        public static string FormatWith(this string target, params object[] args)
        {
            return string.Format(target, args);
        }

        /// <summary>
        /// A text no longer than index is kept whole; a longer one is cut at index and suffixed,
        /// giving up to index + 3 characters.
        /// </summary>
        public static string WrapAt(this string target, int index)
        {
            if (target.Length <= index)
                return target;

            var result = target.Substring(0, index);
            // A cut that already ends in "..." gets no second suffix, so the result is then
            // exactly index characters long.
            if (!result.EndsWith("...", true, System.Globalization.CultureInfo.InvariantCulture))
                result += "...";
            return result;
        }

        public static bool IsValidTag(this string s)
        {
            // Empty or whitespace-only text fails. Symbols that are not punctuation, such as '+'
            // or '$', also fail.
            if (s.Trim().Length == 0) return false;
            for (var i = 0; i < s.Length; i++)
            {
                var c = s[i];
                if (!char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c) && !char.IsPunctuation(c)) 
                    return false;
            }
            return true;
        }
                
        public static bool IsValidUserName(this string s)
        {
            // The loop checks the untrimmed text, so any space inside or around the name fails it.
            if (s.Trim().Length == 0) return false;
            for (var i = 0; i < s.Length; i++)
            {
                var c = s[i];
                if (!char.IsLetterOrDigit(c) && c != '.' && c != '_') 
                    return false;
            }
            return true;
        }

        private static readonly Regex MailRegex = new Regex(@"^([0-9a-zA-Z]+[-._+&])*[0-9a-zA-Z]+@([-0-9a-zA-Z]+[.])+[a-zA-Z]{2,6}$", RegexOptions.Compiled | RegexOptions.Singleline);
        
        public static bool IsValidEmail(this string email)
        {
            return MailRegex.IsMatch(email);
        }

        static readonly Regex UrlRegex = new Regex(@"(http|https)://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?", RegexOptions.Compiled | RegexOptions.Singleline);
        
        public static bool IsValidUrl(this string url)
        {
            return UrlRegex.IsMatch(url);
        }

        public static string ExtractDomainNameFromURL(this string url)
        {
            if (!url.Contains("://"))
                url = string.Format("http://{0}", url);

            var uri = new System.Uri(url);
            var result = uri.Host;
            if (result.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                result = result.Remove(0, 4);
            return result;
        }

         public static string ExtractSiteFromURL(this string url)
        {
            if (!url.Contains("://"))
                url = string.Format("http://{0}", url);

            var uri = new System.Uri(url);
            return string.Format("{0}://{1}",uri.Scheme, uri.Host);
        }

        public static string GetURLHash(this string url)
        {
            string base64;
            using (var md5 = MD5.Create())
            {
                // Uppercasing first makes the hash ignore case. Encoding.Default depends on the
                // system, and the 16-byte MD5 result always becomes a 24-character Base64 string.
                var textBytes = Encoding.Default.GetBytes(url.ToUpperInvariant());
                var cryptHash = md5.ComputeHash(textBytes);
                base64 = Convert.ToBase64String(cryptHash);
            }
            return base64;
        }

        /// <summary>
        /// Hashes a string with MD5 into a lowercase hexadecimal string.
        /// </summary>
        public static string EncryptMD5(this string value)
        {
            var md5CryptoServiceProvider = new MD5CryptoServiceProvider();
            // ASCII encoding turns each non-ASCII character into '?' before hashing, so such texts
            // can share a hash. The result is always 32 hex characters.
            var encryptedBytes = Encoding.ASCII.GetBytes(value);
            encryptedBytes = md5CryptoServiceProvider.ComputeHash(encryptedBytes);
            var encryptedValue =new StringBuilder();
            for (var i = 0; i < encryptedBytes.Length; i++)
                encryptedValue.Append(encryptedBytes[i].ToString("x2").ToLower());
            return encryptedValue.ToString();
        }

        public static string UrlEncode(this string val)
        {
            return HttpUtility.UrlEncode(val);
        }

        public static string UrlDecode(this string val)
        {
            val = HttpUtility.UrlDecode(val);
            // Spaces are turned back into '+', so "a+b", which decoding makes "a b", comes back as
            // "a+b", and an encoded %20 also ends up as '+'.
            val = val.Replace(" ","+");
            return val;
        }

        public static string HtmlEncode(this string str)
        {
            return HttpUtility.HtmlEncode(str);
        }

        public static string HtmlDecode(this string str)
        {
            return HttpUtility.HtmlDecode(str);
        }

        public static string AttributeEncode(this string target)
        {
            return HttpUtility.HtmlAttributeEncode(target);
        }

        public static string UTF8String(this string str, Encoding srcEncoding)
        {
            // This is a reference comparison with the shared UTF8 instance, so any other encoding
            // object goes through the byte round trip. Characters srcEncoding cannot represent may
            // come back replaced.
            if (srcEncoding == Encoding.UTF8)
                return str;
            var srcBytes = srcEncoding.GetBytes(str);
            var utf8Bytes = Encoding.Convert(srcEncoding, Encoding.UTF8, srcBytes);
            return Encoding.UTF8.GetString(utf8Bytes);
        }

        /// <summary>
        /// The text is returned whole if it fits in maxSize. Otherwise it is cut after the first
        /// newline in [minSize, maxSize], then after the first period there, and finally hard-cut
        /// at maxSize. For example, with 500 characters, minSize 100, maxSize 200 and a first
        /// period at 150, the first 151 characters are kept.
        /// </summary>
        public static string GetSummary(this string content, int minSize, int maxSize)
        {
            var contentSize = content.Length;
            if (contentSize == 0)
                return string.Empty;

            if (contentSize <= maxSize)
                return RemoveDoubleSpaces(content).Trim();

            var result = GetSummaryByCriteria(content, minSize, maxSize, Environment.NewLine);
            if (result.Length != 0)
                return RemoveDoubleSpaces(result).Trim();

            result = GetSummaryByCriteria(content, minSize, maxSize, ".");
            if (result.Length != 0)
                return RemoveDoubleSpaces(result).Trim();

            return RemoveDoubleSpaces(content.Substring(0, maxSize)).Trim();
        }

        static string GetSummaryByCriteria(string content, int minSize, int maxSize, string criteria)
        {
            // The kept text includes the first character of the criterion.
            for (var index = content.IndexOf(criteria, minSize, StringComparison.CurrentCultureIgnoreCase);
                 index != -1;
                 index = content.IndexOf(criteria, index + 1, StringComparison.CurrentCultureIgnoreCase))
            {
                // The search starts at minSize, so only the upper bound can fail. The first hit
                // within maxSize wins, and hits past it are scanned without effect until none
                // remain. For a "\r\n" criterion only the '\r' is kept, and Trim removes it.
                if (index >= minSize && index <= maxSize)
                    return content.Substring(0, index + 1).Trim();
            }
            return string.Empty;
        }   

        public static string[] FindKeyWords(this string text, string[] keywords, int top)
        {
            if (string.IsNullOrEmpty(text))
                return new string[] { };

            var words = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);

            foreach (var currentKeyword in keywords)
            {
                var foundIndex = -1;
                do
                {
                    // Searching again from foundIndex + 1 counts overlapping hits, so "aa" is
                    // found twice in "aaa". A keyword listed twice adds up both counts under one
                    // key.
                    foundIndex = text.IndexOf(currentKeyword, foundIndex + 1, StringComparison.CurrentCultureIgnoreCase);

                    // In a do-while loop, continue jumps to the condition, which ends the loop for
                    // this keyword.
                    if (foundIndex == -1)
                        continue;

                    if (words.ContainsKey(currentKeyword))
                        words[currentKeyword]++;
                    else
                        words.Add(currentKeyword, 1);
                } while (foundIndex != -1);
            }
            
            // Keywords never found are left out. The most frequent come first, ties go to the
            // longer keyword, and at most top entries are returned.
            return words
                .OrderByDescending(m=>m.Value)
                .ThenByDescending(m=>m.Key.Length)
                .Select(m=>m.Key)
                .Take(top)
                .ToArray();
        }
    }
}
