using ViewModels.ViewModel;

namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewmodel is handler on get data for write in WRS102 scale
    /// </summary>
    public class GetMemoryGoodDataViewModel
    {

        /// <summary>
        /// Creating getResult here means callers can read the status without a null check, unless
        /// it is later set to null.
        /// </summary>
        public GetMemoryGoodDataViewModel()
        {
            getResult = new BaseResponseViewModel();
        }

        // get status access
        public BaseResponseViewModel getResult { get; set; }

        // get is active memory or not(if active show data goods)
        public bool IsMemoryActive { get; set; }

        // get number memory scale
        public ushort MemoryNumber { get; set; }

        // get goods state number(decimal like 0x1 for extan and other)
        public byte GoodStateValue { get; set; }

        //non show is goods state for WRS102 scale
        public bool IsGoodStateWight { get; set; }

        // showData state goods
        public string GetGoodState
        {
            // Only IsGoodStateWight decides the label; GoodStateValue is never read here.
            get
            {
                // False, including the default, gives the count label; true gives the weight
                // label.
                if (!IsGoodStateWight)
                    return "تعدادی";
                else
                    return "وزنی";
            }
        }

        // get goods name
        public string GoodName { get; set; }

        // get price unit goods 
        public int GoodUnitPrice { get; set; }

        // get barcode goods
        public string GoodBarcode { get; set; }

        // get number goods
        public int GoodHashNumber { get; set; }

    }
}
