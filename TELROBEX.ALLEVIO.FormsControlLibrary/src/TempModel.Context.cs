using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TempModelContainer : ObjectContext
    {
        /// <summary>
        /// Initializes a new TempModelContainer object using the connection string found in the 'TempModelContainer' section of the application configuration file.
        /// </summary>
        public TempModelContainer() : base("name=TempModelContainer", "TempModelContainer")
        {
            // Lazy loading lets related data load on first access, which needs this context still
            // open; the same setting is repeated in every constructor so no construction path
            // differs.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TempModelContainer object.
        /// </summary>
        public TempModelContainer(string connectionString) : base(connectionString, "TempModelContainer")
        {
            // The connection string must name the model's metadata as well as the store provider.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TempModelContainer object.
        /// </summary>
        public TempModelContainer(EntityConnection connection) : base(connection, "TempModelContainer")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    }
}
