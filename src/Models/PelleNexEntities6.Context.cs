/*
 * Database-first Entity Framework context exposing the admin, contact and video tables.
 */
namespace PelleNex.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class PelleNexEntities6 : DbContext
    {
        /// <summary>
        /// A connection string named PelleNexEntities6 must exist in configuration.
        /// </summary>
        public PelleNexEntities6()
            : base("name=PelleNexEntities6")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the context from building a code-first model, so the mapping
            // must come from the model metadata named in the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<admin> admins { get; set; }
        public virtual DbSet<contact> contacts { get; set; }
        public virtual DbSet<video> videos { get; set; }
    }
}
