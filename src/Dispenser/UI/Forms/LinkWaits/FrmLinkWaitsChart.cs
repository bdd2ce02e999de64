using FreeSql;
using Garretor.Extensions.Windows.Forms;
using Garretor.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Garretor.Dispenser.UI.Forms.LinkWaits
{
    public partial class FrmLinkWaitsChart : Garretor.Windows.ThemeForm
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; only code inside this
        /// class can change it.
        /// </summary>
        public static bool IsVisible { get; private set; } = false;
        public static bool IsComplete { get; private set; } = true;

        public FrmLinkWaitsChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The worker reports progress and accepts cancellation, as set in the designer.
        /// </summary>
        private void bwLinkWait_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void bwLinkWait_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void bwLinkWait_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }
    }
}
