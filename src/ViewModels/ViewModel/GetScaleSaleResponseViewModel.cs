/*
 * Carries one scale sale record as plain settable properties with no logic; several values come as
 * both a number and text, which callers set separately.
 */
using System;

namespace ViewModels.ViewModel
{
    /// <summary>
    /// this viewModel is used for response getScale
    /// </summary>
    public class GetScaleSaleResponseViewModel
    {
        public int Index { get; set; }
        public int InvoiceNumber { get; set; }
        public string MemoryNumber_Type { get; set; }
        public int MemoryNumber { get; set; }
        /// <summary>
        /// Date with DateNumber and Time with TimeNumber are independent; nothing here keeps them
        /// in step.
        /// </summary>
        public string Date { get; set; }
        public int DateNumber { get; set; }
        public string Time { get; set; }
        public int TimeNumber { get; set; }
        public int Goodstate_Value { get; set; }
        public string Goodstate_Type { get; set; }
        public int QuantityWeight { get; set; }
        public string QuantityWeightConvert { get; set; }
        public int QuantityNumber { get; set; }
        public string GoodQuantity { get; set; }
        /// <summary>
        /// No total is computed here from unit price and quantity; TotalPrice is stored as given.
        /// </summary>
        public int UnitPrice { get; set; }
        public string UnitPrice_Show { get; set; }
        public int TotalPrice { get; set; }
        public string TotalPrice_Show { get; set; }
        public int HostId { get; set; }
        public string ScaleModelName { get; set; }
        public string ScaleHost { get; set; }
        public string itemNumber { get; set; }
        public string BsdNew { get; set; }
    }
}
