/*
 * Lets the user write or clear one memory slot of a chosen scale. The button handler runs
 * FormValidation, which shows each problem in a message box and records the outcome in the shared
 * _baseResponseViewModel's Success flag. Only when that flag stays true does the handler build a
 * GetMemoryGoodDataViewModel from the controls, send it through
 * RenderScaleInstructions.SetMemoryGood and pass the reply to SetMemory subscribers. The scale's
 * memory capacity and protocol flag, looked up in MainWindow._calbevanScale by _HostId, set the
 * limits the checks apply. The delete checkbox disables the product fields and skips their checks.
 */
using RahTarazu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ViewModel.ViewModels;

namespace AllaTia.Forms
{
    public class Win_MemoryGood : Form
    {
        private IContainer components;

        private CheckBox Ch_ConfirmCloseForm;

        private Button Btn_SetScaleData;

        private TextBox Txt_MemoryNumber;

        private Label Lb_MemoryNumber;

        private Label Lb_GoodName;

        private TextBox Txt_GoodName;

        private Label Lb_GoodPrice;

        private TextBox Txt_GoodPrice;

        private CheckBox Ch_DeleteMemory;

        private CheckBox Ch_ClearForm;

        private Label Lb_GoodState;

        private ComboBox Cmb_GoodState;

        private Label Lb_GoodBarcode;

        private TextBox Txt_GoodBarcode;

        private Label Lb_MemoryCapacityTitle;

        private Label Lb_MemoryCapacityScale;

        /// <summary>
        /// Validation helpers set and return this object's Success flag, and after a send it holds
        /// the reply from SetMemoryGood.
        /// </summary>
        private BaseResponseViewModel _baseResponseViewModel { get; set; }

        /// <summary>
        /// Raised after each send with the reply; the sender argument is the clicked button.
        /// </summary>
        public EventHandler<BaseResponseViewModel> SetMemory { get; set; }

        public int _HostId { get; set; }

        /// <summary>
        /// HostId is the key into MainWindow._calbevanScale.calbevanScales both here and during
        /// validation, so it must match an entry there. Selecting index 0 gives the state combo a
        /// value before the first send.
        /// </summary>
        public Win_MemoryGood(int HostId)
        {
            InitializeComponent();
            _HostId = HostId;
            _baseResponseViewModel = new BaseResponseViewModel();
            Lb_MemoryCapacityScale.Text = MainWindow._calbevanScale.calbevanScales[_HostId].MemoryCapacity.ToString();
            Cmb_GoodState.SelectedIndex = 0;
        }

        private void Btn_SetScaleData_Click(object sender, EventArgs e)
        {
            try
            {
                // On the first failed check, FormValidation shows its message and leaves Success
                // false, so nothing is sent.
                FormValidation();
                if (_baseResponseViewModel.Success)
                {
                    // In delete mode the slot is marked inactive and the price is set to 0 without
                    // parsing the disabled price box, while the name and barcode are sent as they
                    // are. GoodStateValue is the combo's position, 0 or 1.
                    _baseResponseViewModel = RenderScaleInstructions.SetMemoryGood(_HostId, new GetMemoryGoodDataViewModel
                    {
                        IsMemoryActive = !Ch_DeleteMemory.Checked,
                        MemoryNumber = ushort.Parse(Txt_MemoryNumber.Text),

                        GoodName = Txt_GoodName.Text,

                        GoodUnitPrice = (!Ch_DeleteMemory.Checked) ? int.Parse(Txt_GoodPrice.Text) : 0,

                        GoodStateValue = Convert.ToByte(Cmb_GoodState.SelectedIndex),

                        GoodBarcode = Txt_GoodBarcode.Text

                    });
                    SetMemory?.Invoke(sender, _baseResponseViewModel);
                    // Clearing and closing happen only after a send, never after a failed check.
                    if (Ch_ClearForm.Checked)
                    {
                        FormClear();
                    }
                    if (Ch_ConfirmCloseForm.Checked)
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends up here with its message, including from int.Parse or
                // ushort.Parse when the digits do not fit the type.
                MessageBox.Show("خطا در اجرای عملیات برنامه" + ex.Message);
            }
        }

        private void FormValidation()
        {
            _baseResponseViewModel.Success = true;
            var CalbevanScale = MainWindow._calbevanScale.calbevanScales[_HostId];

            // The digit limit is the number of digits in the capacity. For a capacity of 500 the
            // limit is 3, so "1000" fails here, while "600" passes here and then fails the
            // comparison below.
            _baseResponseViewModel = ValidInputNumber(Txt_MemoryNumber.Text, "شماره حافظه در ترازوی انتخاب شده با توجه به ظرفیت حافظه", CalbevanScale.MemoryCapacity.ToString().Length);
            if (!_baseResponseViewModel.Success)
            {
                return;
            }

            if (int.Parse(Txt_MemoryNumber.Text) > CalbevanScale.MemoryCapacity)
            {
                _baseResponseViewModel.Success = false;
                MessageBox.Show("شماره حافظه وارد شده نباید از مقدار ظرفیت حافظه ترازو (" + CalbevanScale.MemoryCapacity.ToString() + ") بیشتر باشد");
                return;
            }

            // Name, price and barcode are checked only when writing a slot, not when clearing one.
            if (!Ch_DeleteMemory.Checked)
            {
                if (StaticMethod.IsNullOrEmpty(Txt_GoodName.Text))
                {
                    _baseResponseViewModel.Success = false;
                    MessageBox.Show("نام کالا را وارد نمایید");
                    return;
                }
                if (!CalbevanScale.isNewProtocol)
                {
                    // Scales without the new protocol reject names that contain English letters or
                    // special characters.
                    if (StaticMethod.IsMatchEnglishCharString(Txt_GoodName.Text) || StaticMethod.IsMatchSpecialCharString(Txt_GoodName.Text))
                    {
                        _baseResponseViewModel.Success = false;
                        MessageBox.Show("نام کالا در ترازوهای معمولی نمی تواند شامل  حروف انگلیسی و کاراکتر ها باشد");
                        return;
                    }
                }
                // With 5 digits, the largest price an older-protocol scale accepts is 99999.
                int getMaxLenghtTextPrice = (CalbevanScale.isNewProtocol) ? 7 : 5;
                _baseResponseViewModel = ValidInputNumber(Txt_GoodPrice.Text, "قیمت ترازوی انتخاب شده", getMaxLenghtTextPrice);
                if (!_baseResponseViewModel.Success)
                {
                    return;
                }

                // An empty barcode is allowed, and only its length is limited.
                if (!StaticMethod.IsNullOrEmpty(Txt_GoodBarcode.Text) && Txt_GoodBarcode.Text.Length > 13)
                {
                    _baseResponseViewModel.Success = false;
                    MessageBox.Show("حداکثر ارقام بارکد 13 رقم می باشد");
                    return;
                }
            }
        }

        /// <summary>
        /// Resets the text boxes and returns the state combo to its first item, as the constructor
        /// does.
        /// </summary>
        private void FormClear()
        {
            Txt_MemoryNumber.Text = "";
            Txt_GoodName.Text = "";
            Txt_GoodPrice.Text = "";

            Txt_GoodBarcode.Text = "";
            // The checkboxes keep their values after a clear.
            Cmb_GoodState.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks in order for empty input, a value not above zero, more than MaxLenghtText digits,
        /// then fewer than MinLenghtText digits. A limit of 0 turns that length check off. Each
        /// check writes to and returns the shared object, so callers that assign the result keep
        /// the same instance.
        /// </summary>
        private BaseResponseViewModel ValidInputNumber(string Txt_InputValue, string Txt_Input, int MaxLenghtText = 0, int MinLenghtText = 0)
        {
            _baseResponseViewModel.Success = true;
            if (StaticMethod.IsNullOrEmpty(Txt_InputValue))
            {
                _baseResponseViewModel.Success = false;

                MessageBox.Show(Txt_Input + " را وارد نمایید");


                return _baseResponseViewModel;
            }
            if (int.Parse(Txt_InputValue) <= 0)
            {
                _baseResponseViewModel.Success = false;
                MessageBox.Show(Txt_Input + " باید از صفر بزرگتر باشد");
                return _baseResponseViewModel;
            }
            if (MaxLenghtText > 0)
            {
                if (Txt_InputValue.Length > MaxLenghtText)
                {
                    _baseResponseViewModel.Success = false;
                    MessageBox.Show(Txt_Input + " باید حداکثر " + MaxLenghtText + " رقمی باشد");
                    return _baseResponseViewModel;
                }
            }
            if (MinLenghtText > 0)
            {
                if (Txt_InputValue.Length < MinLenghtText)
                {
                    _baseResponseViewModel.Success = false;
                    MessageBox.Show(Txt_Input + " باید حدقل " + MinLenghtText + " رقمی باشد");
                    return _baseResponseViewModel;
                }
            }
            
            return _baseResponseViewModel;
        }

        /// <summary>
        /// Disables the product fields while delete mode is on, matching the checks FormValidation
        /// skips.
        /// </summary>
        private void Ch_DeleteMemory_CheckedChanged(object sender, EventArgs e)
        {
            Txt_GoodName.Enabled = !Ch_DeleteMemory.Checked;
            Txt_GoodPrice.Enabled = !Ch_DeleteMemory.Checked;
            Txt_GoodBarcode.Enabled = !Ch_DeleteMemory.Checked;
            Cmb_GoodState.Enabled = !Ch_DeleteMemory.Checked;
        }

        /// <summary>
        /// Rejects every typed key except digits and control keys such as Backspace. It is attached
        /// to the memory number, price and barcode boxes.
        /// </summary>
        private void Txt_InputNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The close-after-send box starts checked and the
        /// clear box starts unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            Ch_ConfirmCloseForm = new CheckBox();
            Btn_SetScaleData = new Button();
            Txt_MemoryNumber = new TextBox();
            Lb_MemoryNumber = new Label();
            Lb_GoodName = new Label();
            Txt_GoodName = new TextBox();
            Lb_GoodPrice = new Label();
            Txt_GoodPrice = new TextBox();
            Ch_DeleteMemory = new CheckBox();
            Ch_ClearForm = new CheckBox();
            Lb_GoodState = new Label();
            Cmb_GoodState = new ComboBox();
            Lb_GoodBarcode = new Label();
            Txt_GoodBarcode = new TextBox();
            Lb_MemoryCapacityTitle = new Label();
            Lb_MemoryCapacityScale = new Label();
            SuspendLayout();
            Ch_ConfirmCloseForm.AutoSize = true;
            Ch_ConfirmCloseForm.Checked = true;
            Ch_ConfirmCloseForm.CheckState = CheckState.Checked;
            Ch_ConfirmCloseForm.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Ch_ConfirmCloseForm.Location = new Point(285, 408);
            Ch_ConfirmCloseForm.Name = "Ch_ConfirmCloseForm";
            Ch_ConfirmCloseForm.RightToLeft = RightToLeft.Yes;
            Ch_ConfirmCloseForm.Size = new Size(93, 20);
            Ch_ConfirmCloseForm.TabIndex = 9;
            Ch_ConfirmCloseForm.Tag = "FactorEndMessage";
            Ch_ConfirmCloseForm.Text = "بستن فرم   ";
            Ch_ConfirmCloseForm.UseVisualStyleBackColor = true;
            Btn_SetScaleData.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Btn_SetScaleData.Location = new Point(12, 397);
            Btn_SetScaleData.Name = "Btn_SetScaleData";
            Btn_SetScaleData.Size = new Size(95, 27);
            Btn_SetScaleData.TabIndex = 8;
            Btn_SetScaleData.Text = "تنظیم در ترازو";
            Btn_SetScaleData.UseVisualStyleBackColor = true;
            Btn_SetScaleData.Click += new EventHandler(Btn_SetScaleData_Click);
            Txt_MemoryNumber.Font = new Font("Tahoma", 8.25f);
            Txt_MemoryNumber.Location = new Point(12, 93);
            Txt_MemoryNumber.Name = "Txt_MemoryNumber";
            Txt_MemoryNumber.RightToLeft = RightToLeft.Yes;
            Txt_MemoryNumber.Size = new Size(214, 21);
            Txt_MemoryNumber.TabIndex = 10;
            Txt_MemoryNumber.KeyPress += new KeyPressEventHandler(Txt_InputNumber_KeyPress);
            Lb_MemoryNumber.AutoSize = true;
            Lb_MemoryNumber.Font = new Font("Tahoma", 9.75f);
            Lb_MemoryNumber.Location = new Point(232, 95);
            Lb_MemoryNumber.Name = "Lb_MemoryNumber";
            Lb_MemoryNumber.Size = new Size(151, 16);
            Lb_MemoryNumber.TabIndex = 11;
            Lb_MemoryNumber.Text = ":   شماره حافظه (کد کالا) ";
            Lb_GoodName.AutoSize = true;
            Lb_GoodName.Font = new Font("Tahoma", 9.75f);
            Lb_GoodName.Location = new Point(320, 148);
            Lb_GoodName.Name = "Lb_GoodName";
            Lb_GoodName.Size = new Size(58, 16);
            Lb_GoodName.TabIndex = 13;
            Lb_GoodName.Text = ":  نام کالا";
            Txt_GoodName.Font = new Font("Tahoma", 8.25f);
            Txt_GoodName.Location = new Point(12, 144);
            Txt_GoodName.Name = "Txt_GoodName";
            Txt_GoodName.RightToLeft = RightToLeft.Yes;
            Txt_GoodName.Size = new Size(214, 21);
            Txt_GoodName.TabIndex = 12;
            Lb_GoodPrice.AutoSize = true;
            Lb_GoodPrice.Font = new Font("Tahoma", 9.75f);
            Lb_GoodPrice.Location = new Point(309, 200);
            Lb_GoodPrice.Name = "Lb_GoodPrice";
            Lb_GoodPrice.Size = new Size(72, 16);
            Lb_GoodPrice.TabIndex = 15;
            Lb_GoodPrice.Text = ":  قیمت کالا";
            Txt_GoodPrice.Font = new Font("Tahoma", 8.25f);
            Txt_GoodPrice.Location = new Point(12, 197);
            Txt_GoodPrice.Name = "Txt_GoodPrice";
            Txt_GoodPrice.RightToLeft = RightToLeft.Yes;
            Txt_GoodPrice.Size = new Size(214, 21);
            Txt_GoodPrice.TabIndex = 14;
            Txt_GoodPrice.KeyPress += new KeyPressEventHandler(Txt_InputNumber_KeyPress);
            Ch_DeleteMemory.AutoSize = true;
            Ch_DeleteMemory.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Ch_DeleteMemory.Location = new Point(174, 47);
            Ch_DeleteMemory.Name = "Ch_DeleteMemory";
            Ch_DeleteMemory.RightToLeft = RightToLeft.Yes;
            Ch_DeleteMemory.Size = new Size(204, 20);
            Ch_DeleteMemory.TabIndex = 16;
            Ch_DeleteMemory.Tag = "FactorEndMessage";
            Ch_DeleteMemory.Text = "آیا شماره حافظه ترازو پاک شود ؟";
            Ch_DeleteMemory.UseVisualStyleBackColor = true;
            Ch_DeleteMemory.CheckedChanged += new EventHandler(Ch_DeleteMemory_CheckedChanged);
            Ch_ClearForm.AutoSize = true;
            Ch_ClearForm.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Ch_ClearForm.Location = new Point(268, 370);
            Ch_ClearForm.Name = "Ch_ClearForm";
            Ch_ClearForm.RightToLeft = RightToLeft.Yes;
            Ch_ClearForm.Size = new Size(110, 20);
            Ch_ClearForm.TabIndex = 17;
            Ch_ClearForm.Tag = "FactorEndMessage";
            Ch_ClearForm.Text = "پاک کردن فرم   ";
            Ch_ClearForm.UseVisualStyleBackColor = true;
            Lb_GoodState.AutoSize = true;
            Lb_GoodState.Font = new Font("Tahoma", 9.75f);
            Lb_GoodState.Location = new Point(298, 256);
            Lb_GoodState.Name = "Lb_GoodState";
            Lb_GoodState.Size = new Size(80, 16);
            Lb_GoodState.TabIndex = 19;
            Lb_GoodState.Text = ":  وضعیت کالا";
            Cmb_GoodState.FormattingEnabled = true;
            Cmb_GoodState.Items.AddRange(new object[]
            {
            "وزنی",
            "تعدادی"});
            Cmb_GoodState.Location = new Point(12, 253);
            Cmb_GoodState.Name = "Cmb_GoodState";
            Cmb_GoodState.RightToLeft = RightToLeft.Yes;
            Cmb_GoodState.Size = new Size(214, 21);
            Cmb_GoodState.TabIndex = 20;
            Lb_GoodBarcode.AutoSize = true;
            Lb_GoodBarcode.Font = new Font("Tahoma", 9.75f);
            Lb_GoodBarcode.Location = new Point(310, 312);
            Lb_GoodBarcode.Name = "Lb_GoodBarcode";
            Lb_GoodBarcode.Size = new Size(68, 16);
            Lb_GoodBarcode.TabIndex = 21;
            Lb_GoodBarcode.Text = ":  بارکد کالا";
            Txt_GoodBarcode.Font = new Font("Tahoma", 8.25f);
            Txt_GoodBarcode.Location = new Point(12, 309);
            Txt_GoodBarcode.Name = "Txt_GoodBarcode";
            Txt_GoodBarcode.RightToLeft = RightToLeft.Yes;
            Txt_GoodBarcode.Size = new Size(214, 21);
            Txt_GoodBarcode.TabIndex = 22;
            Txt_GoodBarcode.KeyPress += new KeyPressEventHandler(Txt_InputNumber_KeyPress);
            Lb_MemoryCapacityTitle.AutoSize = true;
            Lb_MemoryCapacityTitle.Font = new Font("Tahoma", 9.75f);
            Lb_MemoryCapacityTitle.Location = new Point(254, 9);
            Lb_MemoryCapacityTitle.Name = "Lb_MemoryCapacityTitle";
            Lb_MemoryCapacityTitle.Size = new Size(128, 16);
            Lb_MemoryCapacityTitle.TabIndex = 23;
            Lb_MemoryCapacityTitle.Text = ":   ظرفیت حافظه ترازو ";
            Lb_MemoryCapacityScale.AutoSize = true;
            Lb_MemoryCapacityScale.Font = new Font("Tahoma", 9.75f);
            Lb_MemoryCapacityScale.Location = new Point(212, 10);
            Lb_MemoryCapacityScale.Name = "Lb_MemoryCapacityScale";
            Lb_MemoryCapacityScale.Size = new Size(0, 16);
            Lb_MemoryCapacityScale.TabIndex = 24;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(385, 430);
            Controls.Add(Lb_MemoryCapacityScale);
            Controls.Add(Lb_MemoryCapacityTitle);
            Controls.Add(Txt_GoodBarcode);
            Controls.Add(Lb_GoodBarcode);
            Controls.Add(Cmb_GoodState);
            Controls.Add(Lb_GoodState);
            Controls.Add(Ch_ClearForm);
            Controls.Add(Ch_DeleteMemory);
            Controls.Add(Lb_GoodPrice);
            Controls.Add(Txt_GoodPrice);
            Controls.Add(Lb_GoodName);
            Controls.Add(Txt_GoodName);
            Controls.Add(Lb_MemoryNumber);
            Controls.Add(Txt_MemoryNumber);
            Controls.Add(Ch_ConfirmCloseForm);
            Controls.Add(Btn_SetScaleData);
            Name = "Win_MemoryGood";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات کالای ترازو";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
