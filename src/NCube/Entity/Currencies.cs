using System;
using System.Collections.Generic;
using System.Linq;

namespace DH.Entity
{
    public class Currencies : Entity<Currencies>
    {
        public int Id { get; set; }

        public bool Status { get; set; }

        /// <summary>
        /// The rows that match, or every row when match is null.
        /// </summary>
        public static IEnumerable<Currencies> GetAll(Func<Currencies, bool> match) => match == null ? FindAll() : FindAll().Where(match);
    }
}
