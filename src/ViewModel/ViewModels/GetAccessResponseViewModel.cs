using ViewModels.ViewModel;

namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewmodel is handler on get data for access
    /// </summary>
    public class GetAccessResponseViewModel
    {

        /// <summary>
        /// getResult is made up front so the status is readable even when no rights were filled in.
        /// </summary>
        public GetAccessResponseViewModel()
        {
            getResult = new BaseResponseViewModel();
        }

        // get status access
        public BaseResponseViewModel getResult { get; set; }

        // get users access to main setting scale
        public bool AccessMainSetting { get; set; } 

        // get users access to keyboard setting scale
        public bool AccessKeyboardSetting { get; set; }

        // get users access to good setting scale
        public bool AccessGoodSetting { get; set; }

        // get users access to report setting scale
        public bool AccessReportSetting { get; set; }

        // get users access to operation setting scale
        public bool AccessOperationSetting { get; set; }

    }
}
