/*
 * Adds to the WPF application an Info property that describes the running assembly.
 */
namespace UrgencyPlanner_EDM_Test
{
    using System.Windows;

    /// <summary>
    /// Application
    /// </summary>
    public partial class Application : System.Windows.Application
    {
        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                // A new description object is built on every read.
                return new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
            }
        }
    }
}
