// Stand-in for the obfuscator's start hooks (Startup2.StartupHelper): the calls that it planted do nothing.
namespace Startup2
{
    public static class StartupHelper
    {
        public static void t5eYH85z25HFt() { }

        public static void Initialize() { }

        public static void ResetCache() { }
    }
}
