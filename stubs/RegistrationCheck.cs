// Stand-in for the maker's registration check, which is not part of this code: it always
// refuses, so no copy becomes registered through it.
namespace Licensing
{
    public static class RegistrationCheck
    {
        public static bool IsValid(string companyName, string serialNumber, string registrationNumber)
        {
            return false;
        }
    }
}
