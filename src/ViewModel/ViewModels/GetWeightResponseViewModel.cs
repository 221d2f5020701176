namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewModel is used for response ConvertGoodWeightValue
    /// </summary>
    public class GetWeightResponseViewModel
    {
        public int ScaleWeight { get; set; }
        public double WeightDouble { get; set; }
        public string WeightUnit { get; set; }
    }
}
