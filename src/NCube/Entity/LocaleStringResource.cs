using System.Linq;
using Cysano.Webs;

namespace DH.Entity
{
    public class LocaleStringResource : Entity<LocaleStringResource>
    {
        public int LanguageId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The value stored under name for the request's working language, or null when there is none.
        /// </summary>
        public static string GetResource(string name)
        {
            if (HttpContext.Current?.Items["WorkingLanguage"] is not Language language) return null;
            return FindAll().FirstOrDefault(e => e.LanguageId == language.Id && e.Name == name)?.Value;
        }
    }
}
