using System.Linq;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// Checks of values a template's configuration takes.
    /// </summary>
    public static class Validator
    {
        public const int MinPasswordLength = 8;

        /// <summary>
        /// A Windows account password meets the complexity rule: at least MinPasswordLength characters, from at least
        /// three of upper case letters, lower case letters, digits and other characters.
        /// </summary>
        public static bool CheckPassword(string password, out string message)
        {
            if (string.IsNullOrEmpty(password) || password.Length < MinPasswordLength)
            {
                message = $"The password must have at least {MinPasswordLength} characters.";
                return false;
            }

            var categories = new[] { password.Any(char.IsUpper), password.Any(char.IsLower), password.Any(char.IsDigit), password.Any(c => !char.IsLetterOrDigit(c)) };
            if (categories.Count(c => c) < 3)
            {
                message = "The password must contain three of: upper case letters, lower case letters, digits and other characters.";
                return false;
            }

            message = null;
            return true;
        }
    }
}
