/*
 * Holds product registration details as plain settable properties with no validation; strings stay
 * null and MarketingConsent false until set.
 */
namespace ObmeVia
{
    public class ProductRegistrationInfo
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Country { get; set; }

        public string AppVersion { get; set; }

        public string OsName { get; set; }

        public string OsVersion { get; set; }

        public string Locale { get; set; }

        public bool MarketingConsent { get; set; }
    }
}
