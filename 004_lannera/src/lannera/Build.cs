/*
 * Holds the build number as one static field.
 */
namespace lannera
{
    static class Build
    {
        public static int BuildNumber = 1154;
    }
}
