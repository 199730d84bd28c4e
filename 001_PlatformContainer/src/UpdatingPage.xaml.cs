/*
 * Shows update progress: on appearing it passes the response's download URI and the progress bar
 * to Helper.EseguiAggiornamento.
 */
namespace PlatformContainer
{
    public partial class UpdatingPage : ContentPage
    {
        CheckUpdateResponse _content;
        public UpdatingPage(CheckUpdateResponse content )
        {
            InitializeComponent();
            _content = content;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Helper.EseguiAggiornamento(_content.downloadUri, ProgressBar);
        }

        /// <summary>
        /// Returning true consumes the back button, so the user cannot leave during the update.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
