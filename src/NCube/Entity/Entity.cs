using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace DH.Entity
{
    /// <summary>
    /// A table stored as Data/&lt;class name&gt;.json in the output folder, read afresh on every query.
    /// </summary>
    public abstract class Entity<TEntity> where TEntity : Entity<TEntity>
    {
        public static List<TEntity> FindAll()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Data", typeof(TEntity).Name + ".json");
            return JsonSerializer.Deserialize<List<TEntity>>(File.ReadAllText(path));
        }
    }
}
