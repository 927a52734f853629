using System.ComponentModel;

namespace ElneVio.Utilities
{
    /// <summary>
    /// Shows a modal loading form on a background thread while the caller keeps working.
    /// </summary>
    public class LoadingHelper
    {
        private Views.LoadingForm loadingForm;
        private bool loading;
        private BackgroundWorker backgroundWorker = new BackgroundWorker();
        public LoadingHelper()
        {
            backgroundWorker.DoWork += backgroundWorker_DoWork;
        }
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // ShowDialog blocks this worker thread until CloseLoading closes the form.
            loadingForm.ShowDialog();
        }
        public void OpenLoading()
        {
            // The loading flag keeps a second call from starting the busy worker again, since
            // RunWorkerAsync throws if it is still running.
            if (!loading)
            {
                loading = true;
                if (loadingForm == null)
                    loadingForm = new Views.LoadingForm();
                backgroundWorker.RunWorkerAsync();
            }
        }
        public void CloseLoading()
        {
            if (loading)
            {
                loading = false;
                loadingForm.Close();
            }
        }
    }
}
