namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewModel is result of every scale instruction
    /// </summary>
    public class BaseResponseViewModel
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
