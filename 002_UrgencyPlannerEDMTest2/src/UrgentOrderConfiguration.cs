using System.Data.Entity;

namespace UrgencyPlanner_EDM_Test_2
{
    /// <summary>
    /// Registers the SQLite provider factory named in the connection string. .NET reads no
    /// DbProviderFactories section from App.config, and Entity Framework finds this class by itself
    /// in the context's assembly.
    /// </summary>
    public class UrgentOrderConfiguration : DbConfiguration
    {
        public UrgentOrderConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", System.Data.SQLite.SQLiteFactory.Instance);
        }
    }
}
