/*
 * Loads language rows from the JSON table on every call and keeps those whose status matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace DH.Entity
{
    public class Language : Entity<Language>
    {
        public int Id { get; set; }

        public bool Status { get; set; }

        public static IEnumerable<Language> FindByStatus(bool status) => FindAll().Where(e => e.Status == status);
    }
}
