/*
 * Database connection settings; Required makes validation reject a null command timeout even
 * though the property is nullable.
 */
using System.ComponentModel.DataAnnotations;

namespace Melmenex.Framework.Entities
{
    public class DatabaseOptions
    {
        [Required]
        public DatabaseType Type { get; set; }

        [Required]
        public string ConnectionString { get; set; }

        [Required]
        public int? SqlCommandTimeoutSeconds { get; set; }
    }
}
