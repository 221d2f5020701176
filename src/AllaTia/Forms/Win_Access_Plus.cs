/*
 * Sends access settings for one scale, identified by the host scale id given to the constructor,
 * when the save button is clicked. The click handler makes four calls in a fixed order, each
 * carrying the matching checkbox state; the report and operation boxes share one call. It collects
 * each reply's message and success flag into one combined response for the SetAccess handler.
 */
using AllaTia;
using System;
using System.Drawing;
using System.Windows.Forms;
using ViewModel.ViewModels;

namespace AllaTia.Forms
{
    public class Win_Access_Plus : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox Ch_GoodMemorySetting;
        private CheckBox Ch_KeyboardDigitSetting;
        private CheckBox Ch_MainSetting;
        private Button Btn_SaveAccess;
        private CheckBox Ch_ReportSetting;
        private CheckBox Ch_OperationSetting;
        private CheckBox Ch_ConfirmCloseForm;
        /// <summary>
        /// Holds the reply of the most recent call only, since each of the four steps replaces it.
        /// </summary>
        private BaseResponseViewModel _baseResponseViewModel { get; set; }
        /// <summary>
        /// Raised once per click that finishes without an exception, carrying the combined result
        /// instead of any single reply.
        /// </summary>
        public EventHandler<BaseResponseViewModel> SetAccess { get; set; }
        private int _HostScaleId { get; set; }
        public Win_Access_Plus(int HostScaleId)
        {
            InitializeComponent();
            _HostScaleId = HostScaleId;
            _baseResponseViewModel = new BaseResponseViewModel();
        }

        private void Btn_SaveAccess_Click(object sender, EventArgs e)
        {
            try
            {
                string result = string.Empty;
                bool success = true;
                // The calls run one after another even after a failure, and &= keeps any false.
                // For example, replies of true, false, true, true give a combined success of
                // false.
                _baseResponseViewModel = RenderScaleInstructions.SetAccessSettingForPlusScale(_HostScaleId, Ch_MainSetting.Checked);
                success &= _baseResponseViewModel.Success;
                result += _baseResponseViewModel.Message + "\n\n";

                _baseResponseViewModel = RenderScaleInstructions.SetAccessKeyboardForPlusScale(_HostScaleId, Ch_KeyboardDigitSetting.Checked);
                success &= _baseResponseViewModel.Success;
                result += _baseResponseViewModel.Message + "\n\n";

                _baseResponseViewModel = RenderScaleInstructions.SetAccessGoodForPlusScale(_HostScaleId, Ch_GoodMemorySetting.Checked);
                success &= _baseResponseViewModel.Success;
                result += _baseResponseViewModel.Message + "\n\n";

                _baseResponseViewModel = RenderScaleInstructions.SetAccessReportVOperationForPlusScale(_HostScaleId, Ch_ReportSetting.Checked, Ch_OperationSetting.Checked);
                success &= _baseResponseViewModel.Success;
                result += _baseResponseViewModel.Message + "\n";
                // Reports the joined messages, with Success true only when all four calls succeeded.
                SetAccess?.Invoke(sender, new BaseResponseViewModel { Success = success, Message = result });
                // The form stays open when a call failed or the close box is unchecked, so the same
                // settings can be sent again.
                if (success && Ch_ConfirmCloseForm.Checked)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from a call skips the SetAccess handler and the close, and shows a
                // fixed prefix joined to the exception text.
                MessageBox.Show("خطا در اجرای عملیات برنامه" + ex.Message);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every checkbox starts checked, so an unchanged form sends true for all five settings and
        /// closes after success.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ch_GoodMemorySetting = new System.Windows.Forms.CheckBox();
            this.Ch_KeyboardDigitSetting = new System.Windows.Forms.CheckBox();
            this.Ch_MainSetting = new System.Windows.Forms.CheckBox();
            this.Btn_SaveAccess = new System.Windows.Forms.Button();
            this.Ch_ReportSetting = new System.Windows.Forms.CheckBox();
            this.Ch_OperationSetting = new System.Windows.Forms.CheckBox();
            this.Ch_ConfirmCloseForm = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Ch_GoodMemorySetting
            // 
            this.Ch_GoodMemorySetting.AutoSize = true;
            this.Ch_GoodMemorySetting.Checked = true;
            this.Ch_GoodMemorySetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_GoodMemorySetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_GoodMemorySetting.Location = new System.Drawing.Point(22, 108);
            this.Ch_GoodMemorySetting.Name = "Ch_GoodMemorySetting";
            this.Ch_GoodMemorySetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_GoodMemorySetting.Size = new System.Drawing.Size(322, 20);
            this.Ch_GoodMemorySetting.TabIndex = 5;
            this.Ch_GoodMemorySetting.Text = "تنظیمات تغییر کالای ترازو (دسترسی به شماره حافظه)";
            this.Ch_GoodMemorySetting.UseVisualStyleBackColor = true;
            // 
            // Ch_KeyboardDigitSetting
            // 
            this.Ch_KeyboardDigitSetting.AutoSize = true;
            this.Ch_KeyboardDigitSetting.Checked = true;
            this.Ch_KeyboardDigitSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_KeyboardDigitSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_KeyboardDigitSetting.Location = new System.Drawing.Point(8, 64);
            this.Ch_KeyboardDigitSetting.Name = "Ch_KeyboardDigitSetting";
            this.Ch_KeyboardDigitSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_KeyboardDigitSetting.Size = new System.Drawing.Size(337, 20);
            this.Ch_KeyboardDigitSetting.TabIndex = 4;
            this.Ch_KeyboardDigitSetting.Text = "تنظیمات صفحه کلید ترازو (اعداد 1 تا 9 سمت راست ترازو)";
            this.Ch_KeyboardDigitSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_MainSetting
            // 
            this.Ch_MainSetting.AutoSize = true;
            this.Ch_MainSetting.Checked = true;
            this.Ch_MainSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_MainSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_MainSetting.Location = new System.Drawing.Point(53, 19);
            this.Ch_MainSetting.Name = "Ch_MainSetting";
            this.Ch_MainSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_MainSetting.Size = new System.Drawing.Size(292, 20);
            this.Ch_MainSetting.TabIndex = 3;
            this.Ch_MainSetting.Text = "تنظیمات اصلی ترازو (دکمه تنظیمات وسط کیبورد)";
            this.Ch_MainSetting.UseVisualStyleBackColor = true;
            // 
            // Btn_SaveAccess
            // 
            this.Btn_SaveAccess.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_SaveAccess.Location = new System.Drawing.Point(8, 251);
            this.Btn_SaveAccess.Name = "Btn_SaveAccess";
            this.Btn_SaveAccess.Size = new System.Drawing.Size(156, 32);
            this.Btn_SaveAccess.TabIndex = 7;
            this.Btn_SaveAccess.Text = "تنظیم سطح دسترسی";
            this.Btn_SaveAccess.UseVisualStyleBackColor = true;
            this.Btn_SaveAccess.Click += new System.EventHandler(this.Btn_SaveAccess_Click);
            // 
            // Ch_ReportSetting
            // 
            this.Ch_ReportSetting.AutoSize = true;
            this.Ch_ReportSetting.Checked = true;
            this.Ch_ReportSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_ReportSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ReportSetting.Location = new System.Drawing.Point(63, 153);
            this.Ch_ReportSetting.Name = "Ch_ReportSetting";
            this.Ch_ReportSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ReportSetting.Size = new System.Drawing.Size(281, 20);
            this.Ch_ReportSetting.TabIndex = 8;
            this.Ch_ReportSetting.Text = "تنظیمات گزارشات ترازو (دکمه گزارش در کیبورد)";
            this.Ch_ReportSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_OperationSetting
            // 
            this.Ch_OperationSetting.AutoSize = true;
            this.Ch_OperationSetting.Checked = true;
            this.Ch_OperationSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_OperationSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_OperationSetting.Location = new System.Drawing.Point(70, 203);
            this.Ch_OperationSetting.Name = "Ch_OperationSetting";
            this.Ch_OperationSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_OperationSetting.Size = new System.Drawing.Size(274, 20);
            this.Ch_OperationSetting.TabIndex = 9;
            this.Ch_OperationSetting.Text = "تنظیمات عملیات ترازو (تنظیمات => عملیات) ";
            this.Ch_OperationSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_ConfirmCloseForm
            // 
            this.Ch_ConfirmCloseForm.AutoSize = true;
            this.Ch_ConfirmCloseForm.Checked = true;
            this.Ch_ConfirmCloseForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_ConfirmCloseForm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ConfirmCloseForm.Location = new System.Drawing.Point(251, 257);
            this.Ch_ConfirmCloseForm.Name = "Ch_ConfirmCloseForm";
            this.Ch_ConfirmCloseForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ConfirmCloseForm.Size = new System.Drawing.Size(93, 20);
            this.Ch_ConfirmCloseForm.TabIndex = 10;
            this.Ch_ConfirmCloseForm.Tag = "FactorEndMessage";
            this.Ch_ConfirmCloseForm.Text = "بستن فرم   ";
            this.Ch_ConfirmCloseForm.UseVisualStyleBackColor = true;
            // 
            // Win_Access_Plus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 295);
            this.Controls.Add(this.Ch_ConfirmCloseForm);
            this.Controls.Add(this.Ch_OperationSetting);
            this.Controls.Add(this.Ch_ReportSetting);
            this.Controls.Add(this.Btn_SaveAccess);
            this.Controls.Add(this.Ch_GoodMemorySetting);
            this.Controls.Add(this.Ch_KeyboardDigitSetting);
            this.Controls.Add(this.Ch_MainSetting);
            this.MaximizeBox = false;
            this.Name = "Win_Access_Plus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "سطح دسترسی ترازوهای پلاس";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
