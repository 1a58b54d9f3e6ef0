/*
 * Helpers for "prefix n" names: ("Output", 4) becomes "Output 4", and a trailing space plus one
 * digit can be stripped again.
 */
namespace JobFile
{
    public static class Unique
    {
        public static string RemoveInstanceNumberFromName(string name)
        {
            // Names under two characters can't end in " d". "Output 12" also comes back unchanged,
            // because only one digit is recognised.
            if (name.Length < 2)
            {
                return name;
            }

            // Only cut off a trailing " /d", where the /d is 0..9
            if (name[name.Length - 2] == ' ' && name[name.Length - 1] >= '0' && name[name.Length - 1] <= '9')
            {
                return name.Substring(0, name.Length - 2);
            }
            return name;
        }

        public static string MakeUniqueNameAttempt(string prefix, int n)
        {
            return string.Format("{0} {1}", prefix, n);
        }
    }
}
