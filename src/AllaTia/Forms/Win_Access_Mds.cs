/*
 * Lets the user choose which settings groups are allowed on one scale and sends that choice in a
 * single call. The constructor stores the scale id. The save button passes six of the checkboxes
 * to RenderScaleInstructions.SetAccessForMdsScale. On success it raises SetAccess; on failure it
 * shows the response message, and on an exception it shows that message.
 */
using ViewModel.ViewModels;
using System;
using System.Windows.Forms;

namespace AllaTia.Forms
{
    public partial class Win_Access_Mds : Form
    {
        BaseResponseViewModel _baseResponseViewModel { get;set; }
        /// <summary>
        /// Raised only after a successful save, with the clicked button as sender and the response
        /// as the event data.
        /// </summary>
        public EventHandler<BaseResponseViewModel> SetAccess { get; set; }
        int _HostScaleId { get;set; }
        public Win_Access_Mds(int HostScaleId) {
            InitializeComponent();
            _HostScaleId = HostScaleId;
            _baseResponseViewModel = new BaseResponseViewModel();
        }

        private void Btn_SaveAccess_Click(object sender, EventArgs e) {
            try {
                _baseResponseViewModel =
                    RenderScaleInstructions.SetAccessForMdsScale(_HostScaleId,
                   Ch_MainSetting.Checked, Ch_KeyboardDigitSetting.Checked, Ch_GoodMemorySetting.Checked
                   , Ch_ShopNameSetting.Checked, Ch_DateClockSetting.Checked
                   , Ch_DivisionSetting.Checked);

                if (_baseResponseViewModel.Success) {
                    SetAccess?.Invoke(sender, _baseResponseViewModel);
                    // This seventh checkbox is never sent to the scale; it only decides whether
                    // the form closes after a success or stays open for another save.
                    if (Ch_ConfirmCloseForm.Checked)
                        Close();
                }
                else
                    System.Windows.Forms.MessageBox.Show(_baseResponseViewModel.Message);
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("خطا در اجرای عملیات برنامه" + ex.Message);
            }
        }


    }
}
