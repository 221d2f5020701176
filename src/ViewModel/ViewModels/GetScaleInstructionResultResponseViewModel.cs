/*
 * Carries one scale instruction result as plain settable properties with no logic, so callers fill
 * every field.
 */
using System;

namespace ViewModel.ViewModels
{
    /// <summary>
    /// this viewModel is used for response getScaleInstructionResult
    /// </summary>
    public class GetScaleInstructionResultResponseViewModel
    {
        public int Index { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string ModelName { get; set; }
        public string HostScale { get; set; }
        /// <summary>
        /// Hour and Date stay free text, never parsed.
        /// </summary>
        public string Hour { get; set; }
        public string Date { get; set; }
    }
}
