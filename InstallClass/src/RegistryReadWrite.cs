/*
 * Declares a public class with no members beyond a parameterless constructor.
 */
namespace InstallClass
{
    public class RegistryReadWrite
    {
        public RegistryReadWrite()
        {
        }

    }
}
