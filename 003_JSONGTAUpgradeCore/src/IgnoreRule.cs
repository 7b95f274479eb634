/*
 * Compiles a gitignore-style pattern once into a case-insensitive regex and tests relative paths
 * against it, with backslashes read as slashes. Any match also covers everything below the matched
 * path.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// .gitignore 式的规则：*、?、**，开头的 / 从根目录起，结尾的 / 只指文件夹，
    /// 不含 / 的规则匹配任意层级的名字
    /// </summary>
    public class IgnoreRule
    {
        private readonly Regex _regex;

        public IgnoreRule(string pattern)
        {
            Pattern = PreHandPattern(pattern);
            _regex = ToRegex(Pattern);
        }

        public string Pattern { get; }

        /// <summary>
        /// Called from the constructor, so an override runs before the subclass's own constructor
        /// body.
        /// </summary>
        protected virtual string PreHandPattern(string pattern)
        {
            return pattern.Trim();
        }

        /// <summary>
        /// 相对路径是否被本规则匹配（匹配一个文件夹即匹配其中所有文件）
        /// </summary>
        public bool IsMatch(string relativePath)
        {
            return _regex.IsMatch(relativePath.Replace('\\', '/'));
        }

        private static Regex ToRegex(string pattern)
        {
            var p = pattern.Replace('\\', '/');
            bool folderOnly = p.EndsWith("/");
            p = p.TrimEnd('/');
            // Tested after trimming the trailing slash: 'bin/' stays unanchored, while '/bin' and
            // 'src/bin' are anchored.
            bool anchored = p.Contains("/");
            p = p.TrimStart('/');

            var sb = new StringBuilder(anchored ? "^" : "^(.*/)?");
            for (int i = 0; i < p.Length; i++)
            {
                if (string.CompareOrdinal(p, i, "**/", 0, 3) == 0)
                {
                    sb.Append("(.*/)?");
                    i += 2;
                }
                else if (string.CompareOrdinal(p, i, "**", 0, 2) == 0)
                {
                    sb.Append(".*");
                    i++;
                }
                else if (p[i] == '*')
                {
                    sb.Append("[^/]*");
                }
                else if (p[i] == '?')
                {
                    sb.Append("[^/]");
                }
                else
                {
                    sb.Append(Regex.Escape(p[i].ToString()));
                }
            }
            // 'logs/' needs a '/...' after the name, so it matches 'logs/a.txt' but not a file
            // called 'logs'.
            sb.Append(folderOnly ? "/.*$" : "(/.*)?$");
            return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
    }
}
