using ELVITO.Contents;
using ELVITO.Contents.WorkOrder;
using ELVITO.Entities;
using System.Windows;

namespace ELVITO
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Copies the plant master data into the local store, then logs in and shows the work-order
        /// window. When the plant cannot be reached, GetSystmeUser says so and the local data is used.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            FMyTMs _ms = new FMyTMs();
            if (_ms.GetSystmeUser())
            {
                _ms.GetLineInfo();
                _ms.GetCommonCode();
                _ms.GetNWorkInfo();
                _ms.GetEmployeeInfo();
                _ms.GetFacilityInfo();
                _ms.GetItemInfo();
            }

            if (new wLogin().ShowDialog() == true)
            {
                new wWorkOrder().ShowDialog();
            }
            Shutdown();
        }
    }
}
