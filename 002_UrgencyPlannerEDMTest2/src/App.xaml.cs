namespace UrgencyPlanner_EDM_Test_2
{
    public partial class Application : System.Windows.Application
    {
    }
}
