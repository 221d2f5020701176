using ViewModels.ViewModel;

namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewmodel is handler on get serial number data of scale
    /// </summary>
    public class GetSerialNumberResponseViewModel
    {

        /// <summary>
        /// getResult is made up front so a failed read still carries a status object.
        /// </summary>
        public GetSerialNumberResponseViewModel()
        {
            getResult = new BaseResponseViewModel();
        }

        // get status access
        public BaseResponseViewModel getResult { get; set; }

        // get number sequential scale
        public string SerialNumber { get; set; } 

        // get number prodoction scale
        public string SerialProductionNumber { get; set; }

    }
}
