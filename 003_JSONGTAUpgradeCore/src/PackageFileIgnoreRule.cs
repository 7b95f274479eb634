/*
 * Ignore rule whose pattern, when wrapped in square brackets, is marked optional and used without
 * the brackets.
 */
namespace JSON.GTA.Upgrade.Core
{
    public class PackageFileIgnoreRule : IgnoreRule
    {
        public bool Optional { get; set; } = false;

        public PackageFileIgnoreRule(string pattern) : base(pattern)
        {
        }

        protected override string PreHandPattern(string pattern)
        {
            // Trim strips every leading and trailing bracket, so "[[bin]]" becomes "bin".
            if(pattern.StartsWith("[") && pattern.EndsWith("]"))
            {
                this.Optional = true;
                return pattern.Trim(new char[]{ '[', ']' });
            }

            return base.PreHandPattern(pattern);
        }
    }
}
